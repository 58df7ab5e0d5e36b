-- Warehouse bills (ClsKf_*): the source lists, the bills saved to the K3 ERP and to the cloud ERP.
USE HXErp_K3;

-- The ERP's source bills, one table for all kinds, told apart by HBillType:
-- 1102 采购订单, 1103 收料通知单 (HBillSubType 12510 外购, 12511 委外), 1104 委外订单,
-- 1105 委外投料单, 3710 生产任务单, 3711 生产投料单.
CREATE TABLE t_SourceBill (
  FInterID BIGINT PRIMARY KEY,
  FBillNo VARCHAR(50) NOT NULL,
  HBillType VARCHAR(20) NOT NULL,
  HBillSubType INT NOT NULL DEFAULT 0,
  FDate DATETIME,
  FSupplyID BIGINT NOT NULL DEFAULT 0,
  FDeptID BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE t_SourceBillEntry (
  FInterID BIGINT NOT NULL,
  FEntryID INT NOT NULL,
  FItemID BIGINT NOT NULL DEFAULT 0,
  FQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  PRIMARY KEY (FInterID, FEntryID)
);

-- The ERP's stock bills, as its own: every kind in one table by FTranType (1 外购入库, 2 产品入库,
-- 5 委外入库, 24 生产领料, 28 委外出库); FROB -1 marks the red (return) bill.
CREATE TABLE ICStockBill (
  FInterID BIGINT PRIMARY KEY,
  FBillNo VARCHAR(50) NOT NULL UNIQUE,
  FTranType INT NOT NULL,
  FROB INT NOT NULL DEFAULT 1,
  FDate DATETIME,
  FSupplyID BIGINT NOT NULL DEFAULT 0,
  FDeptID BIGINT NOT NULL DEFAULT 0,
  FBillerName VARCHAR(50) NOT NULL DEFAULT '',
  FSourceType VARCHAR(20) NOT NULL DEFAULT ''
);

CREATE TABLE ICStockBillEntry (
  FInterID BIGINT NOT NULL,
  FEntryID INT NOT NULL,
  FItemID BIGINT NOT NULL DEFAULT 0,
  FQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  FBatchNo VARCHAR(50) NOT NULL DEFAULT '',
  FDCStockID BIGINT NOT NULL DEFAULT 0,
  FDCSPID BIGINT NOT NULL DEFAULT 0,
  FSourceInterId BIGINT NOT NULL DEFAULT 0,
  FSourceEntryID BIGINT NOT NULL DEFAULT 0,
  FSourceBillNo VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (FInterID, FEntryID)
);

-- ERP accounts bound to the users (ClsKF_PublicFun.CheckModRight).
CREATE TABLE t_K3User (
  HUserName VARCHAR(50) PRIMARY KEY,
  FUserID BIGINT NOT NULL
);

USE HXErp;

-- One row a source line with the columns the bill screens and barcode scanning pick from.
CREATE VIEW h_v_IF_SourceBillList_Lite AS
SELECT b.FInterID AS HInterID, e.FEntryID AS HEntryID, b.FBillNo AS HBillNo, b.FBillNo AS 单据号,
  b.FDate AS 日期, b.HBillType, b.HBillSubType, b.FSupplyID AS HSupID, ifnull(s.HName, '') AS HSupName,
  ifnull(s.HName, '') AS 供应商, b.FDeptID AS HDeptID, ifnull(d.HName, '') AS HDeptName, ifnull(d.HName, '') AS 部门,
  e.FItemID AS HMaterID, m.HNumber AS 物料代码, m.HName AS 物料名称, m.HModel AS 规格型号, e.FQty AS 数量
FROM HXErp_K3.t_SourceBill b
JOIN HXErp_K3.t_SourceBillEntry e ON e.FInterID = b.FInterID
LEFT JOIN Gy_Supplier s ON s.HItemID = b.FSupplyID
LEFT JOIN Gy_Department d ON d.HItemID = b.FDeptID
LEFT JOIN Gy_Material m ON m.HItemID = e.FItemID;

CREATE VIEW h_v_IF_POOrderBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1102';
CREATE VIEW h_v_IF_POOrderBackBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1102';
CREATE VIEW h_v_IF_POStockInBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1103';
CREATE VIEW h_v_IF_POInStockBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1103' AND HBillSubType = 12510;
CREATE VIEW h_v_IF_POInStockBackBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1103';
CREATE VIEW h_v_IF_WWOrderBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1104';
CREATE VIEW h_v_IF_WWOrderBackBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1104';
CREATE VIEW h_v_IF_WWPPBomBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1105';
CREATE VIEW h_v_IF_WWPPBomBackBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '1105';
CREATE VIEW h_v_IF_ICMOBackBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '3710';
CREATE VIEW h_v_IF_PPBomBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '3711';
CREATE VIEW h_v_IF_PPBomBackBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '3711';

-- The stock bills saved in the ERP, as sources of their returns; HBillType is the bill type of this program.
CREATE VIEW h_v_IF_StockBillList_Lite AS
SELECT b.FInterID AS HInterID, e.FEntryID AS HEntryID, b.FBillNo AS HBillNo, b.FBillNo AS 单据号, b.FDate AS 日期,
  CASE b.FTranType WHEN 1 THEN '1201' WHEN 2 THEN '1202' WHEN 5 THEN '1210' WHEN 24 THEN '1204' ELSE '1211' END AS HBillType,
  0 AS HBillSubType, b.FSupplyID AS HSupID, ifnull(s.HName, '') AS HSupName, ifnull(s.HName, '') AS 供应商,
  b.FDeptID AS HDeptID, ifnull(d.HName, '') AS HDeptName, ifnull(d.HName, '') AS 部门,
  e.FItemID AS HMaterID, m.HNumber AS 物料代码, m.HName AS 物料名称, m.HModel AS 规格型号, e.FQty AS 数量,
  e.FBatchNo AS 批次, e.FDCStockID AS HWHID
FROM HXErp_K3.ICStockBill b
JOIN HXErp_K3.ICStockBillEntry e ON e.FInterID = b.FInterID
LEFT JOIN Gy_Supplier s ON s.HItemID = b.FSupplyID
LEFT JOIN Gy_Department d ON d.HItemID = b.FDeptID
LEFT JOIN Gy_Material m ON m.HItemID = e.FItemID
WHERE b.FROB = 1;

CREATE VIEW h_v_IF_EntrustInBillList_Lite AS SELECT * FROM h_v_IF_StockBillList_Lite WHERE HBillType = '1210';
CREATE VIEW h_v_IF_EntrustOutBillList_Lite AS SELECT * FROM h_v_IF_StockBillList_Lite WHERE HBillType = '1211';
CREATE VIEW h_v_IF_MateOutBillList_Lite AS SELECT * FROM h_v_IF_StockBillList_Lite WHERE HBillType = '1204';
CREATE VIEW h_v_IF_ProductInBillList_Lite AS SELECT * FROM h_v_IF_StockBillList_Lite WHERE HBillType = '1202';

-- Box (panel) conversion bills kept in this program.
CREATE TABLE Kf_ChangeBoxBillMain (
  HInterID BIGINT PRIMARY KEY,
  HBillNo VARCHAR(50) NOT NULL,
  HDate DATETIME,
  HMaker VARCHAR(50) NOT NULL DEFAULT '',
  HRemark VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE VIEW h_v_KF_ChangeBoxBillList_Lite AS
SELECT HInterID, HBillNo, HBillNo AS 单据号, HDate AS 日期, HMaker AS 制单人, HRemark AS 备注
FROM Kf_ChangeBoxBillMain;
