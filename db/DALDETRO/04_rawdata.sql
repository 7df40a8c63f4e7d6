-- 考勤机与刷卡原始数据：导入刷卡数据画面用到的表

-- 考勤机：DeviceType 为系列（S 舒特串口机、F 指纹网络机），UsageType 为用途（Attend 考勤、Issue 发卡）；
-- ConnectPort 是机号，S 系列经串口 ComPort，F 系列经网络 NetAddr:NetPort
CREATE TABLE dbo.Device (
    DeviceId    varchar(20) PRIMARY KEY,
    Location    varchar(50),
    Description varchar(50),
    ConnectPort int NOT NULL,
    ComPort     int,
    NetAddr     varchar(50),
    NetPort     int,
    DeviceType  char(1) NOT NULL,
    UsageType   varchar(10) NOT NULL DEFAULT 'Attend'
);
-- 三台考勤机都是本机的替身（stubs/Terminals）；F02 用于发卡
INSERT INTO dbo.Device (DeviceId, Location, Description, ConnectPort, ComPort, NetAddr, NetPort, DeviceType, UsageType) VALUES
    ('S01', '大门', '舒特考勤机', 1, 1, NULL, NULL, 'S', 'Attend'),
    ('F01', '车间', '指纹考勤机', 1, NULL, '127.0.0.1', 4370, 'F', 'Attend'),
    ('F02', '人事部', '发卡指纹机', 2, NULL, '127.0.0.1', 4371, 'F', 'Issue');

-- 刷卡原始数据：时间到分钟（秒为 0），导入时 FiscalNo 为空、State 为 0
CREATE TABLE dbo.RawData (
    ISID           serial PRIMARY KEY,
    CardNo         varchar(20) NOT NULL,
    AttendDateTime timestamp NOT NULL,
    DeviceID       varchar(20) NOT NULL,
    FiscalNo       varchar(20),
    State          varchar(2)
);
