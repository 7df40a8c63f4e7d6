-- 粮期、班次与每日考勤结果：排班日历与未确认考勤数据用到的表

-- 粮期：FlagCurrent='Y' 的一行是系统当前粮期（FactorySettings.AttendPeriod）
CREATE TABLE dbo.HrPeriod (
    Period      varchar(10) PRIMARY KEY,
    FromDate    timestamp NOT NULL,
    ToDate      timestamp NOT NULL,
    FlagCurrent char(1) NOT NULL DEFAULT 'N'
);
INSERT INTO dbo.HrPeriod (Period, FromDate, ToDate, FlagCurrent) VALUES
    ('2008-01', '2007-12-26', '2008-01-25', 'N'),
    ('2008-02', '2008-01-26', '2008-02-25', 'N'),
    ('2008-03', '2008-02-26', '2008-03-25', 'Y'),
    ('2008-04', '2008-03-26', '2008-04-25', 'N');

-- 班次：排班日历的下拉框取值 ShiftCode，显示 Note
CREATE TABLE dbo.Shift (
    ShiftCode varchar(10) PRIMARY KEY,
    Note      varchar(50) NOT NULL
);
INSERT INTO dbo.Shift (ShiftCode, Note) VALUES
    ('A', '白班 08:00-17:00'),
    ('B', '中班 16:00-24:00'),
    ('C', '夜班 00:00-08:00'),
    ('R', '休息');

-- 每日考勤结果：时间或符号 N 无薪、~ 加班、* 请假/出差、D 直落、M 签卡、? 待确认；FlagConfirm='N' 为未确认
CREATE TABLE dbo.AttendDaily (
    Period      varchar(10) NOT NULL,
    FiscalNo    varchar(20) NOT NULL,
    AttendDate  timestamp NOT NULL,
    ShiftCode   varchar(10),
    Leave1_On   varchar(10), Leave1_Off varchar(10),
    Leave2_On   varchar(10), Leave2_Off varchar(10),
    Leave3_On   varchar(10), Leave3_Off varchar(10),
    Over1_On    varchar(10), Over1_Off  varchar(10),
    Over2_On    varchar(10), Over2_Off  varchar(10),
    FlagConfirm char(1) NOT NULL DEFAULT 'N',
    PRIMARY KEY (FiscalNo, AttendDate)
);
INSERT INTO dbo.AttendDaily (Period, FiscalNo, AttendDate, ShiftCode, Leave1_On, Leave1_Off, Leave2_On, Leave2_Off,
    Leave3_On, Leave3_Off, Over1_On, Over1_Off, Over2_On, Over2_Off, FlagConfirm) VALUES
    ('2008-02', 'E001', '2008-02-18', 'A', '07:55', '?',     '',  '', '', '', '',      '',      '', '', 'N'),
    ('2008-02', 'E002', '2008-02-20', 'B', '*',     '*',     '',  '', '', '', '',      '',      '', '', 'N'),
    ('2008-03', 'E001', '2008-03-03', 'A', '07:58', '17:02', '',  '', '', '', '17:30', '20:00', '', '', 'Y'),
    ('2008-03', 'E001', '2008-03-04', 'A', '?',     '17:05', '',  '', '', '', '',      '',      '', '', 'N'),
    ('2008-03', 'E002', '2008-03-04', 'B', '15:50', 'M',     '',  '', '', '', '~',     '?',     '', '', 'N'),
    ('2008-03', 'E002', '2008-03-05', 'B', 'N',     'N',     '',  '', '', '', '',      '',      '', '', 'N'),
    ('2008-03', 'E003', '2008-03-06', 'C', '23:55', 'D',     '',  '', '', '', '08:00', '?',     '', '', 'N'),
    ('2008-03', 'E003', '2008-03-07', 'R', '',      '',      '',  '', '', '', '',      '',      '', '', 'Y');
