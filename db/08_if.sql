-- The ERP-interface master data (h_v_IF_*, read by src/DAL/ClsIF_*_View.cs), the barcode archive and
-- what ClsPub_BLL's grid helpers read.
USE HXErp;

CREATE OR REPLACE VIEW h_v_IF_Department AS
SELECT HItemID, HNumber, HName FROM Gy_Department;

CREATE OR REPLACE VIEW h_v_IF_Area AS
SELECT HItemID, HNumber, HName FROM Gy_AreaSet;

CREATE OR REPLACE VIEW h_v_IF_BadReason AS
SELECT HItemID, HNumber, HName FROM Gy_BadReason;

CREATE OR REPLACE VIEW h_v_IF_Currency AS
SELECT HItemID, HNumber, HName, HExchangeRate FROM Gy_Currency;

CREATE OR REPLACE VIEW h_v_IF_Customer AS
SELECT HItemID, HNumber, HName FROM Gy_Customer;

CREATE OR REPLACE VIEW h_v_IF_Employee AS
SELECT HItemID, HNumber, HName, HGroupID FROM Gy_Employee;

CREATE OR REPLACE VIEW h_v_IF_Group AS
SELECT HItemID, HNumber, HName, HCenterID FROM Gy_Group;

CREATE OR REPLACE VIEW h_v_IF_Process AS
SELECT HItemID, HNumber, HName, HMainProcID FROM Gy_Process;

CREATE OR REPLACE VIEW h_v_IF_Source AS
SELECT HItemID, HNumber, HName FROM Gy_Source;

CREATE OR REPLACE VIEW h_v_IF_Supplier AS
SELECT HItemID, HNumber, HName FROM Gy_Supplier;

CREATE OR REPLACE VIEW h_v_IF_Unit AS
SELECT HItemID, HNumber, HName FROM Gy_Unit;

CREATE OR REPLACE VIEW h_v_IF_StockPlaceGroup AS
SELECT HItemID, HNumber, HName FROM Gy_StockPlaceGroup;

CREATE OR REPLACE VIEW h_v_IF_WorkCenter AS
SELECT HItemID, HNumber, HName FROM Gy_WorkCenter;

CREATE OR REPLACE VIEW h_v_IF_SettleStyle AS
SELECT HItemID, HNumber, HName FROM Gy_SettleStyle;

CREATE OR REPLACE VIEW h_v_IF_PoStockStyle AS
SELECT HItemID, HNumber, HName FROM Gy_PoStockStyle;

CREATE OR REPLACE VIEW h_v_IF_Property AS
SELECT HItemID, HNumber, HName FROM Gy_Property;

-- Material with its unit's number and name.
CREATE OR REPLACE VIEW h_v_IF_Material AS
SELECT m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber AS HUnitNumber, u.HName AS HUnitName
FROM Gy_Material m LEFT JOIN Gy_Unit u ON u.HItemID = m.HUnitID;

-- Kinds that have no local table.
CREATE TABLE IF NOT EXISTS h_v_IF_Mould (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50) NOT NULL DEFAULT '',
  HName VARCHAR(100) NOT NULL DEFAULT '',
  HModel VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Gy_WorkStation (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50) NOT NULL DEFAULT '',
  HName VARCHAR(100) NOT NULL DEFAULT ''
);

-- The processes of a production order (ClsBaseSelect_InterFace.SetTextByProc_ICMO).
CREATE TABLE IF NOT EXISTS K3_ICMOBillList_HProcID (
  HMainID BIGINT NOT NULL,
  HProcID BIGINT NOT NULL
);

-- One row per stock place and its warehouse.
CREATE OR REPLACE VIEW h_v_IF_StockPlace AS
SELECT s.HItemID, s.HNumber, s.HName, s.HSPGroupID, s.HWHID, w.HNumber AS HWhNumber, w.HName AS HWhName
FROM Gy_StockPlace s LEFT JOIN Gy_Warehouse w ON w.HItemID = s.HWHID;

-- Barcode archive: one row per printed barcode (托盘条码 / 唯一条码 / …) with its material and source bill line.
CREATE TABLE IF NOT EXISTS Gy_BarCodeBill (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HBarCode VARCHAR(100) NOT NULL DEFAULT '',
  HBarCodeType VARCHAR(20) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HAuxPropID BIGINT NOT NULL DEFAULT 0,
  HErpClsID INT NOT NULL DEFAULT 0,
  HQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  HBatchNo VARCHAR(50) NOT NULL DEFAULT '',
  HMTONo VARCHAR(50) NOT NULL DEFAULT '',
  HSTOCKORGID BIGINT NOT NULL DEFAULT 0,
  HOWNERID BIGINT NOT NULL DEFAULT 0,
  HSourceInterID BIGINT NOT NULL DEFAULT 0,
  HSourceEntryID BIGINT NOT NULL DEFAULT 0,
  HSourceBillNo VARCHAR(50) NOT NULL DEFAULT '',
  HSourceBillType VARCHAR(20) NOT NULL DEFAULT ''
);

-- The source bill types a bill type (HNumber) may be made from, per red/blue (ClsPub_BLL.GetBillSource).
CREATE TABLE IF NOT EXISTS Xt_BillSourceSet (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(20) NOT NULL DEFAULT '',
  HRedBlueFlag BOOL NOT NULL DEFAULT 0,
  HSourceBillType VARCHAR(20) NOT NULL DEFAULT '',
  HSourceBillTypeName VARCHAR(50) NOT NULL DEFAULT ''
);

-- Material prices: HSelFlag 0 = purchase price from supplier HSupID, 1 = sales price; valid from
-- HBeginDate to HEndDate for quantities from HQtyFrom up.
CREATE TABLE IF NOT EXISTS Gy_MaterPrice (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HSelFlag BOOL NOT NULL DEFAULT 0,
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HSupID BIGINT NOT NULL DEFAULT 0,
  HBeginDate DATETIME NOT NULL,
  HEndDate DATETIME NOT NULL,
  HQtyFrom DECIMAL(18,6) NOT NULL DEFAULT 0,
  HPrice DECIMAL(18,6) NOT NULL DEFAULT 0
);

DELIMITER //

-- The price of the latest-starting, largest quantity break that applies, in column 单价.
CREATE PROCEDURE h_p_Gy_GetMaterPrice(IN HSelFlag BOOL, IN HMaterID BIGINT, IN HSupID BIGINT, IN HDate DATETIME, IN HQty DECIMAL(18,6))
BEGIN
  SELECT p.HPrice AS 单价 FROM Gy_MaterPrice p
  WHERE p.HSelFlag = HSelFlag AND p.HMaterID = HMaterID AND p.HSupID = HSupID
    AND HDate BETWEEN p.HBeginDate AND p.HEndDate AND p.HQtyFrom <= HQty
  ORDER BY p.HQtyFrom DESC, p.HBeginDate DESC
  LIMIT 1;
END //

CREATE PROCEDURE h_p_Gy_GetMaterProPrice(IN HMaterID BIGINT, IN HSupID BIGINT, IN HDate DATETIME, IN HQty DECIMAL(18,6))
BEGIN
  CALL h_p_Gy_GetMaterPrice(0, HMaterID, HSupID, HDate, HQty);
END //

CREATE PROCEDURE h_p_Gy_GetMaterSelPrice(IN HMaterID BIGINT, IN HSupID BIGINT, IN HDate DATETIME, IN HQty DECIMAL(18,6))
BEGIN
  CALL h_p_Gy_GetMaterPrice(1, HMaterID, HSupID, HDate, HQty);
END //

-- The source bill line of bill HInterID that a scanned barcode belongs to: the first of the bill's
-- source lines (KF_PonderationBillMain_Temp rows with a source) for the barcode's material.
-- Column 0 is 0 when one is found, else 1 with an empty line.
CREATE PROCEDURE h_p_WMS_GetBarCodeSourceInterID(IN HInterID BIGINT, IN HBarCode VARCHAR(100))
BEGIN
  SELECT 0 AS HStatus, t.HSourceBillNo, t.HSourceEntryID, t.HSourceInterID, t.HQtyMust
  FROM KF_PonderationBillMain_Temp t JOIN Gy_BarCodeBill b ON b.HBarCode = HBarCode AND b.HMaterID = t.HMaterID
  WHERE t.HInterID = HInterID AND t.HSourceInterID <> 0
  UNION ALL
  SELECT 1, '', 0, 0, 0
  ORDER BY HStatus, HSourceEntryID
  LIMIT 1;
END //

DELIMITER ;
