-- 考勤数据库 DALDETRO：dbo 架构，各业务表由后续脚本建立
CREATE SCHEMA IF NOT EXISTS dbo;
