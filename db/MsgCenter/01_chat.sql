-- 聊天数据库 MsgCenter：用户表、在线表及两个存储过程
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;

CREATE TABLE tb_user (
  Account varchar(50) NOT NULL PRIMARY KEY,
  UserName varchar(50) NOT NULL,
  Password varchar(100) NOT NULL,
  FactoryCode varchar(20) NOT NULL DEFAULT '',
  IsLocked int NOT NULL DEFAULT 0);

CREATE TABLE tb_MsgUserOnline (
  Account varchar(50) NOT NULL PRIMARY KEY,
  NativeIP varchar(50) NOT NULL,
  NativePort int NOT NULL);

-- 状态 1：登记或更新本机地址；状态 0：删除在线记录
CREATE FUNCTION usp_UpdateOnlineState(p_account varchar, p_ip varchar, p_port int, p_state int) RETURNS void AS $$
BEGIN
  IF p_state = 1 THEN
    INSERT INTO tb_MsgUserOnline(Account, NativeIP, NativePort) VALUES (p_account, p_ip, p_port)
      ON CONFLICT (Account) DO UPDATE SET NativeIP = EXCLUDED.NativeIP, NativePort = EXCLUDED.NativePort;
  ELSE
    DELETE FROM tb_MsgUserOnline WHERE Account = p_account;
  END IF;
END $$ LANGUAGE plpgsql;

CREATE FUNCTION usp_GetOnlineUsers()
  RETURNS TABLE("Account" varchar, "AccountName" varchar, "NativeIP" varchar, "NativePort" int, "FactoryCode" varchar) AS $$
  SELECT o.Account, u.UserName, o.NativeIP, o.NativePort, u.FactoryCode
  FROM tb_MsgUserOnline o JOIN tb_user u ON u.Account = o.Account ORDER BY o.Account;
$$ LANGUAGE sql;

INSERT INTO tb_user(Account, UserName, Password, FactoryCode, IsLocked) VALUES
  ('zhang', '张三', '123', 'F01', 0),
  ('li', '李四', '123', 'F02', 0),
  ('wang', '王五', '123', 'F01', 1);
