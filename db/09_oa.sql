-- The personal message bill (OA_EmpMessageBill): header, one row per receiver, its bill-number
-- rule; and the message templates and placeholder mappings ClsPub_BLL reads for a related bill.
USE HXErp;

CREATE TABLE OA_EmpMessageBillMain (
  HInterID BIGINT PRIMARY KEY,
  HYear INT NOT NULL DEFAULT 0,
  HPeriod INT NOT NULL DEFAULT 0,
  HBillNo VARCHAR(50) NOT NULL,
  HDate DATETIME,
  HSendMan VARCHAR(100) NOT NULL DEFAULT '',
  HReceiveMan TEXT,
  HRemark TEXT,
  HDescription TEXT,
  HRelationInterID BIGINT NOT NULL DEFAULT 0,
  HRelationEntryID BIGINT NOT NULL DEFAULT 0,
  HRelationBillNo VARCHAR(50),
  HRelationBillType VARCHAR(50),
  HMaker VARCHAR(50) NOT NULL DEFAULT '',
  HMakeDate DATETIME,
  HChecker VARCHAR(50) NOT NULL DEFAULT '',
  HCheckDate DATETIME,
  HCloseMan VARCHAR(50) NOT NULL DEFAULT '',
  HCloseDate DATETIME,
  HDeleteMan VARCHAR(50) NOT NULL DEFAULT '',
  HDeleteDate DATETIME,
  HUpDater VARCHAR(50) NOT NULL DEFAULT '',
  HUpDateDate DATETIME
);

CREATE TABLE OA_EmpMessageBillSub (
  HInterID BIGINT NOT NULL,
  HEntryID INT NOT NULL,
  HReceiveMan VARCHAR(50) NOT NULL,
  HReadFlag BOOL NOT NULL DEFAULT 0,
  PRIMARY KEY (HInterID, HEntryID)
);

-- Message numbers: XX000001, XX000002, …
INSERT INTO Xt_BillCodeSet (HBillType, HPrefix, HNextNo, HLength) VALUES ('4510', 'XX', 1, 6);

-- The default message and receivers a user sends for a bill type; HSendMessage holds placeholders.
CREATE TABLE OA_WorkLinkBillMod (
  HBillType VARCHAR(50) NOT NULL,
  HUser VARCHAR(50) NOT NULL,
  HSendMessage TEXT,
  HReceiveMan TEXT,
  PRIMARY KEY (HBillType, HUser)
);

-- Placeholder HText of a bill type's message: field HFieldName of table HTableName (by HInterID);
-- of type 基础资料 that value is an HItemID, shown as HShowFieldName of HBaseTable.
CREATE TABLE OA_FieldToChange (
  HBillType VARCHAR(50) NOT NULL,
  HText VARCHAR(100) NOT NULL,
  HTableName VARCHAR(100) NOT NULL,
  HFieldName VARCHAR(100) NOT NULL,
  HType VARCHAR(50) NOT NULL DEFAULT '',
  HBaseTable VARCHAR(100) NOT NULL DEFAULT '',
  HShowFieldName VARCHAR(100) NOT NULL DEFAULT ''
);
