-- 考勤规则：规则表头、规则明细（每项设置一列）、设置定义
CREATE TABLE dbo.AttendRule (
    RuleCode varchar(20) PRIMARY KEY,
    Note varchar(100) NOT NULL,
    FlagLock char(1) NOT NULL DEFAULT 'N'
);

-- 设置定义：ItemFieldName 即明细表的列名，ItemSQLType 决定在“数值项目”还是“选择项目”下编辑
CREATE TABLE dbo.AttendDefItems (
    ItemFieldName varchar(50) PRIMARY KEY,
    ItemName varchar(50) NOT NULL,
    ItemSQLType varchar(30) NOT NULL,
    ItemDefault varchar(20),
    ItemIndex int NOT NULL
);

CREATE TABLE dbo.AttendRuleDetail (
    RuleCode varchar(20) PRIMARY KEY REFERENCES dbo.AttendRule (RuleCode),
    LateMinutes decimal(18,2),
    EarlyMinutes decimal(18,2),
    AbsentMinutes decimal(18,2),
    OverTimeUnit decimal(18,2),
    MealMinutes decimal(18,2),
    OverTimeNeedApply char(1),
    HolidayDouble char(1),
    CardSignNeedApprove char(1)
);

INSERT INTO dbo.AttendDefItems (ItemFieldName, ItemName, ItemSQLType, ItemDefault, ItemIndex) VALUES
    ('LateMinutes', '迟到宽限（分钟）', 'decimal(18,2)', '5', 1),
    ('EarlyMinutes', '早退宽限（分钟）', 'decimal(18,2)', '5', 2),
    ('AbsentMinutes', '迟到超过按旷工计（分钟）', 'decimal(18,2)', '120', 3),
    ('OverTimeUnit', '加班计算单位（分钟）', 'decimal(18,2)', '30', 4),
    ('MealMinutes', '用餐扣除（分钟）', 'decimal(18,2)', '60', 5),
    ('OverTimeNeedApply', '加班须事先申请', 'char(1)', 'Y', 6),
    ('HolidayDouble', '节假日加班双倍计', 'char(1)', 'Y', 7),
    ('CardSignNeedApprove', '补签卡须审核', 'char(1)', 'N', 8);

INSERT INTO dbo.AttendRule (RuleCode, Note, FlagLock) VALUES
    ('R01', '标准白班规则', 'N'),
    ('R02', '两班倒规则', 'Y');

INSERT INTO dbo.AttendRuleDetail VALUES
    ('R01', 5, 5, 120, 30, 60, 'Y', 'Y', 'N'),
    ('R02', 10, 10, 180, 60, 30, 'Y', 'N', 'N');
