-- 部门、员工与绩效评分；粮期表 HrPeriod 在 05_schedule.sql

CREATE TABLE dbo.Department (
    DepartNo   varchar(20) PRIMARY KEY,
    DepartName varchar(50) NOT NULL
);
INSERT INTO dbo.Department (DepartNo, DepartName) VALUES
    ('D01', '生产部'),
    ('D02', '品管部');

CREATE TABLE dbo.Employees (
    FiscalNo   varchar(20) PRIMARY KEY,
    WorkerName varchar(30) NOT NULL,
    DepartNo   varchar(20) NOT NULL REFERENCES dbo.Department (DepartNo)
);
INSERT INTO dbo.Employees (FiscalNo, WorkerName, DepartNo) VALUES
    ('E001', '张伟', 'D01'),
    ('E002', '李娜', 'D01'),
    ('E003', '王强', 'D01'),
    ('E004', '刘洋', 'D02'),
    ('E005', '陈静', 'D02');

-- 绩效评分：每人每期一条，ISID 由数据库给出；FlagLock='Y' 锁定后不能再改
CREATE TABLE dbo.Performance (
    ISID     serial PRIMARY KEY,
    DepartNo varchar(20) NOT NULL,
    FiscalNo varchar(20) NOT NULL,
    Period   varchar(10) NOT NULL,
    Grade    decimal(18,2),
    FlagLock char(1) NOT NULL DEFAULT 'N',
    UNIQUE (FiscalNo, Period)
);
