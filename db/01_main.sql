-- Main database: tables, views and procedures of the system screens and the framework.
USE HXErp;

CREATE TABLE Xt_AccountPeriod (
  HYear INT NOT NULL,
  HPeriod INT NOT NULL,
  HBeginDate DATETIME,
  HEndDate DATETIME,
  HEndFlag BOOL NOT NULL DEFAULT 0,
  PRIMARY KEY (HYear, HPeriod)
);

CREATE TABLE Xt_Xtgnb (
  id BIGINT AUTO_INCREMENT PRIMARY KEY,
  gnbm VARCHAR(50),
  gnsy VARCHAR(100),
  gnmc VARCHAR(100),
  gnms VARCHAR(255),
  sjgnbm VARCHAR(50),
  mjbz BOOL NOT NULL DEFAULT 0,
  MenuList BOOL NOT NULL DEFAULT 0,
  RightFlag BOOL NOT NULL DEFAULT 0,
  useflag BOOL NOT NULL DEFAULT 0,
  NetMenuList BOOL NOT NULL DEFAULT 0
);

CREATE TABLE Gy_OpenTmp (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50),
  HName VARCHAR(100),
  HModel VARCHAR(255),
  HParentID BIGINT NOT NULL DEFAULT 0,
  HStopflag BOOL NOT NULL DEFAULT 0
);

CREATE TABLE Xt_SystemLog (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50),
  GeginDate DATETIME,
  userid VARCHAR(50),
  WorkstationName VARCHAR(100),
  WorkList VARCHAR(500),
  SystemName VARCHAR(100),
  NetuserName VARCHAR(100),
  State VARCHAR(50)
);

-- Log list for the grid; id is the grid key, hid the delete key (both the entry key).
CREATE VIEW h_v_Xt_SystemLogList AS
SELECT HItemID AS id, HItemID AS hid, GeginDate AS 日期, userid AS 用户, WorkstationName AS 工作站,
  WorkList AS 操作内容, SystemName AS 系统, State AS 状态
FROM Xt_SystemLog;

CREATE TABLE Xt_FileList (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HInterID BIGINT NOT NULL,
  HFileSize BIGINT,
  HFileType VARCHAR(50),
  HPath VARCHAR(500),
  HFileName VARCHAR(255),
  HMaker VARCHAR(50),
  HMakeDate DATETIME,
  HRemark VARCHAR(500),
  HBillNo VARCHAR(50),
  HBillType VARCHAR(50)
);

-- Attachment list of a bill; HMainID is the HInterID that ShowBill takes.
CREATE VIEW h_v_Xt_FileList AS
SELECT f.*, f.HInterID AS HMainID, f.HFileName AS 文件名, f.HFileSize AS 文件大小,
  f.HMaker AS 上传人, f.HMakeDate AS 上传日期
FROM Xt_FileList f;

CREATE TABLE Xt_Accessories (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HInterID BIGINT,
  HFile LONGBLOB NOT NULL,
  HBillNo VARCHAR(50),
  HBillType VARCHAR(50)
);

CREATE TABLE OA_Accessories (
  FItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  FFileID BIGINT,
  FMainType INT,
  FPath VARCHAR(500),
  FFileSize INT,
  FFileName VARCHAR(255),
  FFile LONGBLOB,
  FUpMan VARCHAR(50)
);

CREATE TABLE oa_PicBill (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  MainID BIGINT,
  sPath VARCHAR(500),
  picsize INT,
  sFileName VARCHAR(255),
  pic LONGBLOB,
  operator VARCHAR(50),
  ROperator VARCHAR(50),
  isread BOOL NOT NULL DEFAULT 0,
  Status VARCHAR(50),
  LoadDate DATETIME,
  HBillStatus INT
);

CREATE TABLE oa_picturebill (
  YF_PictureID BIGINT AUTO_INCREMENT PRIMARY KEY,
  FFileSize BIGINT,
  PicName VARCHAR(255),
  PicType VARCHAR(50),
  PicPath VARCHAR(500),
  LoadDate DATETIME,
  Remark VARCHAR(500),
  YF_CmpolderMainID INT,
  YF_CmpolderSubID INT,
  YF_CmpolderType VARCHAR(50),
  ParentID INT,
  BbNumber VARCHAR(50),
  FFile LONGBLOB,
  BbID INT,
  LoadMan VARCHAR(50)
);

CREATE TABLE Gy_ORGANIZATIONS (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50),
  HName VARCHAR(100)
);

CREATE VIEW h_v_CLD_ORGANIZATIONSList AS
SELECT HItemID, HNumber, HName FROM Gy_ORGANIZATIONS;

-- System parameters (ClsXt_SystemParameter).
CREATE TABLE Xt_SystemParameter (
  HKey VARCHAR(100) PRIMARY KEY,
  HValue VARCHAR(255) NOT NULL DEFAULT ''
);

INSERT INTO Xt_SystemParameter (HKey, HValue) VALUES
  ('Kf_POStockInBill_ERPMode', 'CLOUD'),
  ('Kf_POStockInBackBill_ERPMode', 'CLOUD'),
  ('Kf_MateOutBill_ERPMode', 'CLOUD'),
  ('Kf_MateOutBackBill_ERPMode', 'CLOUD'),
  ('Kf_EntrustInBill_ERPMode', 'CLOUD'),
  ('Kf_EntrustInBackBill_ERPMode', 'CLOUD'),
  ('Kf_EntrustOutBill_ERPMode', 'CLOUD'),
  ('Kf_EntrustOutBackBill_ERPMode', 'CLOUD'),
  ('Kf_ProductInBackBill_ERPMode', 'CLOUD'),
  ('Kf_MateOutBill_AutoBarCode', 'N'),
  ('Kf_SellOutBill_MulSourceBill', 'N'),
  ('WMS_OneKeyMode', 'N'),
  ('WMS_CampanyName', '');

-- Bill id counters (ClsPub.CreateBillID).
CREATE TABLE Xt_BillIDSet (
  HKey VARCHAR(50) PRIMARY KEY,
  HNextID BIGINT NOT NULL
);

-- Bill number counters (ClsPub.CreateBillCode).
CREATE TABLE Xt_BillCodeSet (
  HBillType VARCHAR(50) PRIMARY KEY,
  HPrefix VARCHAR(20) NOT NULL,
  HNextNo INT NOT NULL,
  HLength INT NOT NULL
);

-- Users and rights.
CREATE TABLE Gy_Czygl (
  Czybm VARCHAR(50) PRIMARY KEY,
  Czymc VARCHAR(50) NOT NULL UNIQUE,
  Czmm VARCHAR(100) NOT NULL DEFAULT '',
  GroupID BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE System_UserGroup (
  GroupID BIGINT AUTO_INCREMENT PRIMARY KEY,
  GroupName VARCHAR(50)
);

CREATE TABLE System_UserRight (
  Czymc VARCHAR(50),
  HRightName VARCHAR(100),
  PRIMARY KEY (Czymc, HRightName)
);

CREATE TABLE System_UserGroupRight (
  GroupID BIGINT,
  HRightName VARCHAR(100),
  PRIMARY KEY (GroupID, HRightName)
);

INSERT INTO System_UserGroup (GroupID, GroupName) VALUES (1, '系统管理员');
INSERT INTO Gy_Czygl (Czybm, Czymc, Czmm, GroupID) VALUES ('admin', '管理员', 'e3b0c44298fc1c149afbf4c8996fb92427ae41e4649b934ca495991b7852b855', 1);

DELIMITER //

-- Reopens the last closed period.
CREATE PROCEDURE h_p_Xt_UnCloseAccount()
BEGIN
  UPDATE Xt_AccountPeriod SET HEndFlag = 0
  WHERE HEndFlag = 1
  ORDER BY HYear DESC, HPeriod DESC
  LIMIT 1;
END //

-- Hands out the next id for sKey (1 for a new key); LAST_INSERT_ID keeps it per session.
CREATE PROCEDURE h_p_Xt_GetNewBillID(IN sKey VARCHAR(50))
BEGIN
  INSERT IGNORE INTO Xt_BillIDSet (HKey, HNextID) VALUES (sKey, 1);
  UPDATE Xt_BillIDSet SET HNextID = LAST_INSERT_ID(HNextID) + 1 WHERE HKey = sKey;
  SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS HInterID;
END //

-- Hands out the next bill number: prefix + zero-padded number.
CREATE PROCEDURE h_p_Xt_GetNewBillCode(IN sBillType VARCHAR(50))
BEGIN
  INSERT IGNORE INTO Xt_BillCodeSet (HBillType, HPrefix, HNextNo, HLength) VALUES (sBillType, sBillType, 1, 6);
  UPDATE Xt_BillCodeSet SET HNextNo = LAST_INSERT_ID(HNextNo) + 1 WHERE HBillType = sBillType;
  SELECT CONCAT(HPrefix, LPAD(LAST_INSERT_ID(), GREATEST(HLength, LENGTH(LAST_INSERT_ID())), '0')) AS HBillNo
  FROM Xt_BillCodeSet WHERE HBillType = sBillType;
END //

DELIMITER ;
