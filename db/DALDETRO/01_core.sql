-- 考勤数据库 DALDETRO：框架部分只需 dbo 架构，各业务表由后续脚本建立（daldetro.md §3）
CREATE SCHEMA IF NOT EXISTS dbo;
