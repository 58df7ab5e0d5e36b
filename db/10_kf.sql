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

-- The ERP's users; a user of this program is bound to the ERP user of the same name.
CREATE TABLE t_User (
  FUserID BIGINT PRIMARY KEY,
  FName VARCHAR(50) NOT NULL UNIQUE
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

USE HXErp_K3;

DELIMITER //

-- Writes a warehouse bill into the ERP: the header from the arguments, one line a material, batch,
-- warehouse, stock place and source line from the bill's scanned lines (HXErp.KF_PonderationBillMain_Temp).
CREATE PROCEDURE h_p_K3_SaveICStockBill(IN pTranType INT, IN pROB INT, IN pHInterID BIGINT, IN pHBillNo VARCHAR(50),
  IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM HXErp.KF_PonderationBillMain_Temp WHERE HInterID = pHInterID AND HBillNo = pHBillNo) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '单据没有扫码记录！';
  END IF;
  IF EXISTS (SELECT 1 FROM ICStockBill WHERE FInterID = pHInterID OR FBillNo = pHBillNo) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'ERP中已存在该单据内码或单据号！';
  END IF;
  INSERT INTO ICStockBill (FInterID, FBillNo, FTranType, FROB, FDate, FSupplyID, FDeptID, FBillerName, FSourceType)
  VALUES (pHInterID, pHBillNo, pTranType, pROB, pHDate, pHSupID, pHDeptID, ifnull(pHMaker, ''), ifnull(pHSourceType, ''));
  INSERT INTO ICStockBillEntry (FInterID, FEntryID, FItemID, FQty, FBatchNo, FDCStockID, FDCSPID, FSourceInterId, FSourceEntryID, FSourceBillNo)
  SELECT pHInterID, ROW_NUMBER() OVER (ORDER BY MIN(HItemID)), HMaterID, SUM(HQty), HBatchNo, HWhID, HStockPlaceID,
    HSourceInterID, HSourceEntryID, HSourceBillNo
  FROM HXErp.KF_PonderationBillMain_Temp
  WHERE HInterID = pHInterID AND HBillNo = pHBillNo
  GROUP BY HMaterID, HBatchNo, HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo;
  SELECT pHInterID AS FInterID;
END //

-- One writer a bill kind (ClsKf_*.Save*_K3): the kind's ERP transaction type, blue or red.
CREATE PROCEDURE h_p_K3_SavePOStockInBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(1, 1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SavePOStockInBackBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(1, -1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SaveProductInBackBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(2, -1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SaveEntrustInBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(5, 1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SaveEntrustInBackBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(5, -1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SaveMateOutBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(24, 1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SaveMateOutBackBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(24, -1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SaveEntrustOutBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(28, 1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //
CREATE PROCEDURE h_p_K3_SaveEntrustOutBackBill(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT, IN pHMaker VARCHAR(50), IN pHSourceType VARCHAR(20))
  CALL h_p_K3_SaveICStockBill(28, -1, pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID, pHMaker, pHSourceType) //

DELIMITER ;

USE HXErp;

DELIMITER //

-- 1 when the bill id or number is taken: by a bill in the ERP or by the scanned lines of another bill.
CREATE PROCEDURE h_p_IF_CheckBillIDExists_WMS(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50))
BEGIN
  SELECT CASE WHEN EXISTS (SELECT 1 FROM HXErp_K3.ICStockBill WHERE FInterID = pHInterID OR FBillNo = pHBillNo)
    OR EXISTS (SELECT 1 FROM KF_PonderationBillMain_Temp WHERE HBillNo = pHBillNo) THEN 1 ELSE 0 END AS HExists;
END //

-- The ERP account of the same name as the user, if any.
CREATE PROCEDURE h_p_K3_User(IN pUserName VARCHAR(50))
BEGIN
  SELECT FUserID, FName FROM HXErp_K3.t_User WHERE FName = pUserName;
END //

-- A warehouse bill for the cloud ERP: the header (table 0, none when the bill has no scanned lines) and
-- one line a material, batch, warehouse and source line (table 1). Each column is a key of the bill;
-- "Key.FNumber" is a base-data field given by number; pSrcFormId is the form of the source bills.
CREATE PROCEDURE h_p_Kf_GetStockBill_CLD(IN pSrcFormId VARCHAR(50), IN pHInterID BIGINT, IN pHBillNo VARCHAR(50),
  IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT)
BEGIN
  SELECT CAST(0 AS SIGNED) AS FID, pHBillNo AS FBillNo, DATE_FORMAT(pHDate, '%Y-%m-%d') AS FDate,
    ifnull(o.HNumber, '') AS `FStockOrgId.FNumber`, ifnull(o.HNumber, '') AS `FOwnerIdHead.FNumber`,
    ifnull(s.HNumber, '') AS `FSupplierId.FNumber`, ifnull(d.HNumber, '') AS `FStockDeptId.FNumber`
  FROM (SELECT HSTOCKORGID FROM KF_PonderationBillMain_Temp WHERE HInterID = pHInterID AND HBillNo = pHBillNo LIMIT 1) t
  LEFT JOIN Gy_ORGANIZATIONS o ON o.HItemID = t.HSTOCKORGID
  LEFT JOIN Gy_Supplier s ON s.HItemID = pHSupID
  LEFT JOIN Gy_Department d ON d.HItemID = pHDeptID;
  SELECT ifnull(m.HNumber, '') AS `FMaterialId.FNumber`, SUM(t.HQty) AS FRealQty, ifnull(w.HNumber, '') AS `FStockId.FNumber`,
    t.HBatchNo AS `FLot.FNumber`, pSrcFormId AS FSrcBillTypeId, t.HSourceBillNo AS FSrcBillNo
  FROM KF_PonderationBillMain_Temp t
  LEFT JOIN Gy_Material m ON m.HItemID = t.HMaterID
  LEFT JOIN Gy_Warehouse w ON w.HItemID = t.HWhID
  WHERE t.HInterID = pHInterID AND t.HBillNo = pHBillNo
  GROUP BY t.HMaterID, m.HNumber, t.HBatchNo, t.HWhID, w.HNumber, t.HSourceInterID, t.HSourceEntryID, t.HSourceBillNo
  ORDER BY MIN(t.HItemID);
END //

CREATE PROCEDURE h_p_Kf_GetPOStockInBill_CLD(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT)
  CALL h_p_Kf_GetStockBill_CLD('PUR_ReceiveBill', pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID) //
CREATE PROCEDURE h_p_Kf_GetPOStockInBill_POOrder_CLD(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT)
  CALL h_p_Kf_GetStockBill_CLD('PUR_PurchaseOrder', pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID) //
CREATE PROCEDURE h_p_Kf_GetEntrustInBill_CLD(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT)
  CALL h_p_Kf_GetStockBill_CLD('PUR_ReceiveBill', pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID) //
CREATE PROCEDURE h_p_Kf_GetEntrustOutBill_CLD(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT)
  CALL h_p_Kf_GetStockBill_CLD('SUB_PPBOM', pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID) //
CREATE PROCEDURE h_p_Kf_GetMateOutBill_CLD(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50), IN pHDate DATETIME, IN pHSupID BIGINT, IN pHDeptID BIGINT)
  CALL h_p_Kf_GetStockBill_CLD('PRD_PPBOM', pHInterID, pHBillNo, pHDate, pHSupID, pHDeptID) //

-- A return bill for the cloud ERP in the columns the return builders read (ClsKf_EntrustOutBackBill,
-- ClsKf_POStockInBackBill): the header (table 0) and one line a material, batch, warehouse and source
-- line (table 1). Columns written unquoted hold JSON literals; supplier and department come from the
-- source bill, the settling organisation from the scanned lines. FStockId fills both "FStockId":{"FNumber":…}
-- and the unquoted "FSTOCKID" (a column look-up ignores case), so it is a number: the warehouse id.
CREATE PROCEDURE h_p_Kf_GetReturnBill_CLD(IN pSrcFormId VARCHAR(50), IN pHInterID BIGINT, IN pHBillNo VARCHAR(50))
BEGIN
  SELECT CAST(0 AS SIGNED) AS FID, pHBillNo AS FBillNo, DATE_FORMAT(CURDATE(), '%Y-%m-%d') AS FDate,
    ifnull(s.HNumber, '') AS FSupplierId, ifnull(s.HNumber, '') AS FSupplyId, ifnull(d.HNumber, '') AS FStockDeptId,
    ifnull(o.HNumber, '') AS FSettleOrgId,
  '' AS FBillTypeID, '' AS HBillTypeID, '' AS FMRTYPE, '' AS FMRMODE, '' AS FMRDeptId, '' AS FDESCRIPTION,
  '' AS FACCEPTORID, '' AS FStockerGroupId, '' AS FStockerId, '' AS FMRREASON, '' AS FAcceptAddress,
  '' AS FPurchaseDeptId, '' AS FPurchaserGroupId, '' AS FPurchaserId, '' AS FSupplyAddress, '' AS FSettleId,
  '' AS FChargeId, '' AS FScanPoint, '' AS FConfirmerId, '' AS FConfirmDate, '' AS FScanBox,
  '' AS FCDateOffsetUnit, '' AS FProviderContactID, '' AS FSettleTypeId, '' AS FPayConditionId,
  '' AS FSettleCurrId, '' AS FPriceTimePoint, '' AS FPriceListId, '' AS FDiscountListId, '' AS FLocalCurrId,
  '' AS FExchangeTypeId, '0' AS FCDateOffsetValue, '0' AS `FPURMRBFIN FSettleOrgId`, '0' AS FPURMRBFIN,
  '0' AS FAcceptorContactID, 'true' AS FIsIncludedTax, '1' AS FExchangeRate, 'true' AS FISPRICEEXCLUDETAX
  FROM (SELECT HSTOCKORGID, HSourceInterID FROM KF_PonderationBillMain_Temp WHERE HInterID = pHInterID AND HBillNo = pHBillNo LIMIT 1) t
  LEFT JOIN Gy_ORGANIZATIONS o ON o.HItemID = t.HSTOCKORGID
  LEFT JOIN HXErp_K3.t_SourceBill b ON b.FInterID = t.HSourceInterID
  LEFT JOIN Gy_Supplier s ON s.HItemID = b.FSupplyID
  LEFT JOIN Gy_Department d ON d.HItemID = b.FDeptID;
  SELECT 'Standard' AS FRowType, ifnull(m.HNumber, '') AS FMaterialId, ifnull(u.HNumber, '') AS FUnitID,
    ifnull(u.HNumber, '') AS FPriceUnitID, ifnull(u.HNumber, '') AS FSetPriceUnitID, ifnull(u.HNumber, '') AS FRemainInStockUnitId,
    SUM(t.HQty) AS FRealQty, SUM(t.HQty) AS FPriceBaseQty, SUM(t.HQty) AS FRMMUSTQTY, SUM(t.HQty) AS FRMREALQTY,
    t.HBatchNo AS FLot, t.HWhID AS FStockId, pSrcFormId AS FSRCBILLTYPEID,
    t.HSourceBillNo AS FSRCBILLNO, t.HSourceBillNo AS FPOORDERNO, t.HSourceEntryID AS fpoorderentryid,
    CONCAT('"', t.HMTONo, '"') AS FMtoNo, t.HSourceInterID AS FInStockEntry_Link_FSBillId, t.HSourceEntryID AS FInStockEntry_Link_FSId,
  '' AS FWWInType, '' AS FMaterialDesc, '' AS FParentMatId, '' AS FTaxCombination, '' AS FRECEIVESTOCKSTATUS,
  '' AS FORDERNO, '' AS FExtAuxUnitId, '' AS FBOMId, '' AS FInStockEntry_Link_FRuleId, '' AS FInStockEntry_Link_FSTableName, '0' AS FEntryID,
  '0' AS FPrice, '0' AS FDisPriceQty, 'null' AS FStockStatusId, 'false' AS FGiveAway, '""' AS FNote,
  'null' AS FProduceDate, '0' AS FExtAuxUnitQty, 'false' AS FCheckInComing, '""' AS FProjectNo,
  '0' AS FSampleDamageQty, '0' AS FSampleDamageBaseQty, 'false' AS FIsReceiveUpdateStock,
  '0' AS FInvoicedJoinQty, 'false' AS FBILLINGCLOSE, '0' AS FRemainInStockQty, '0' AS FAPNotJoinQty,
  '0' AS FRemainInStockBaseQty, '0' AS FBASEUNITQTYOLD, '0' AS FREMAININSTOCKBASEQTYOLD, '0' AS FTaxPrice,
  '0' AS FEntryTaxRate, '0' AS FDiscountRate, '0' AS FCostPrice, '""' AS FSupplierLot, 'null' AS FExpiryDate,
  '0' AS FAuxUnitQty, '0' AS FBASEREPLAYQTY, '0' AS FREPLENISHQTY, '0' AS FKEAPAMTQTY, '""' AS FREQTRACENO,
  'null' AS FChargeProjectID, 'null' AS FCarryUnitId, '0' AS FCarryQty, '0' AS FCarryBaseQty,
  'null' AS FPriceListEntry, 'true' AS FIsStock, '0' AS FBeforeDisPriceQty
  FROM KF_PonderationBillMain_Temp t
  LEFT JOIN Gy_Material m ON m.HItemID = t.HMaterID
  LEFT JOIN Gy_Unit u ON u.HItemID = m.HUnitID
  WHERE t.HInterID = pHInterID AND t.HBillNo = pHBillNo
  GROUP BY t.HMaterID, m.HNumber, u.HNumber, t.HBatchNo, t.HWhID, t.HSourceInterID, t.HSourceEntryID, t.HSourceBillNo, t.HMTONo
  ORDER BY MIN(t.HItemID);
END //

CREATE PROCEDURE h_p_Kf_GetEntrustInBackBill_CLD(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50))
  CALL h_p_Kf_GetReturnBill_CLD('SUB_POORDER', pHInterID, pHBillNo) //
CREATE PROCEDURE h_p_Kf_GetPOStockInBackBill_CLD(IN pHInterID BIGINT, IN pHBillNo VARCHAR(50))
  CALL h_p_Kf_GetReturnBill_CLD('PUR_PurchaseOrder', pHInterID, pHBillNo) //

DELIMITER ;

