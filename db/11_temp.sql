-- The bill's scanned lines before the bill is saved (ClsKF_PonderationBillMain_Temp).
USE HXErp;

-- One row a scanned barcode (HBarCode) or a source-bill line copied in as the plan (HBarCode '', HQty 0,
-- HQtyMust the line's quantity). HRelationInterID is set once the bill is saved.
CREATE TABLE IF NOT EXISTS KF_PonderationBillMain_Temp (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HInterID BIGINT NOT NULL DEFAULT 0,
  HBillNo VARCHAR(50) NOT NULL DEFAULT '',
  HBillType VARCHAR(20) NOT NULL DEFAULT '',
  HMaker VARCHAR(50) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HAuxPropID BIGINT NOT NULL DEFAULT 0,
  HErpClsID INT NOT NULL DEFAULT 0,
  HQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  HQtyMust DECIMAL(18,6) NOT NULL DEFAULT 0,
  HBarCode VARCHAR(100) NOT NULL DEFAULT '',
  HBatchNo VARCHAR(50) NOT NULL DEFAULT '',
  HMTONo VARCHAR(50) NOT NULL DEFAULT '',
  HWhID BIGINT NOT NULL DEFAULT 0,
  HStockPlaceID BIGINT NOT NULL DEFAULT 0,
  HSCWHID BIGINT NOT NULL DEFAULT 0,
  HSCSPID BIGINT NOT NULL DEFAULT 0,
  HSourceInterID BIGINT NOT NULL DEFAULT 0,
  HSourceEntryID BIGINT NOT NULL DEFAULT 0,
  HSourceBillNo VARCHAR(50) NOT NULL DEFAULT '',
  HSourceBillType VARCHAR(20) NOT NULL DEFAULT '',
  HRedBlueFlag BOOL NOT NULL DEFAULT 0,
  HPieceQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  HSTOCKORGID BIGINT NOT NULL DEFAULT 0,
  HOWNERID BIGINT NOT NULL DEFAULT 0,
  HRelationInterID BIGINT NOT NULL DEFAULT 0
);

-- Barcode prefix (first 3 characters) → kind. BarCodeType 基础资料条码 (HSourceName 仓库/仓位/部门, the rest
-- of the barcode is the item id) or 源单条码 (one row per bill type that may take that source).
CREATE TABLE IF NOT EXISTS Xt_BarCodeType (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HSourceNumber VARCHAR(3) NOT NULL,
  HBillType VARCHAR(20) NOT NULL DEFAULT '',
  HSourceName VARCHAR(50) NOT NULL DEFAULT '',
  BarCodeType VARCHAR(50) NOT NULL DEFAULT ''
);

-- Stock by barcode and location (KF_ICInventory holds it by material).
CREATE TABLE IF NOT EXISTS KF_ICInventory_BarCode (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HBarCode VARCHAR(100) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HAuxPropID BIGINT NOT NULL DEFAULT 0,
  HBatchNo VARCHAR(50) NOT NULL DEFAULT '',
  HMTONo VARCHAR(50) NOT NULL DEFAULT '',
  HWHID BIGINT NOT NULL DEFAULT 0,
  HSPID BIGINT NOT NULL DEFAULT 0,
  HQty DECIMAL(18,6) NOT NULL DEFAULT 0
);

-- Source bills (10_kf.sql): 1401 销售订单 and 1402 发货通知单 too, whose HSupID is the customer; the order's
-- planned quantity, a production order shipped by the box, and a line's auxiliary property, plan tracking
-- number and warehouse.
ALTER TABLE HXErp_K3.t_SourceBill ADD COLUMN IF NOT EXISTS FQty DECIMAL(18,6) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS FXFFlag BOOL NOT NULL DEFAULT 0;
ALTER TABLE HXErp_K3.t_SourceBillEntry ADD COLUMN IF NOT EXISTS FAuxPropID BIGINT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS FMTONo VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS FStockID BIGINT NOT NULL DEFAULT 0;

-- A box on a pallet names its pallet barcode (ClsKF_PonderationBillMain_Temp_Ctl.AddNew_More).
ALTER TABLE Gy_BarCodeBill ADD COLUMN IF NOT EXISTS HPackBarCode VARCHAR(100) NOT NULL DEFAULT '';

-- The warehouse that takes downgraded goods (h_p_WMS_GetBillWHID_JDP).
ALTER TABLE Gy_Warehouse ADD COLUMN IF NOT EXISTS HJDPFlag BOOL NOT NULL DEFAULT 0;

CREATE OR REPLACE VIEW h_v_IF_SellBillList_Lite AS
SELECT v.HInterID, v.HEntryID, v.HBillNo, v.单据号, v.日期, v.HBillType, v.HBillSubType, v.HSupID, IFNULL(c.HName, '') HSupName,
  IFNULL(c.HName, '') 客户, v.HDeptID, v.HDeptName, v.部门, v.HMaterID, v.物料代码, v.物料名称, v.规格型号, v.数量
FROM h_v_IF_SourceBillList_Lite v LEFT JOIN Gy_Customer c ON c.HItemID = v.HSupID
WHERE v.HBillType IN ('1401', '1402');

CREATE OR REPLACE VIEW h_v_IF_ICMOBillList_Lite AS SELECT * FROM h_v_IF_SourceBillList_Lite WHERE HBillType = '3710';
CREATE OR REPLACE VIEW h_v_IF_SEOrderBillList_Lite AS SELECT * FROM h_v_IF_SellBillList_Lite WHERE HBillType = '1401';
CREATE OR REPLACE VIEW h_v_IF_SeOutStockBillList_Lite AS SELECT * FROM h_v_IF_SellBillList_Lite WHERE HBillType = '1402';

CREATE OR REPLACE VIEW h_v_KF_PonderationBillMain_Temp AS
SELECT t.*, IFNULL(m.HNumber, '') 物料代码, IFNULL(m.HName, '') 物料名称, IFNULL(m.HModel, '') 规格型号,
  IFNULL(w.HName, '') 仓库, IFNULL(p.HName, '') 仓位
FROM KF_PonderationBillMain_Temp t
LEFT JOIN Gy_Material m ON m.HItemID = t.HMaterID
LEFT JOIN Gy_Warehouse w ON w.HItemID = t.HWhID
LEFT JOIN Gy_StockPlace p ON p.HItemID = t.HStockPlaceID;

CREATE OR REPLACE VIEW h_v_KF_ICInventory_BarCode AS
SELECT i.HBarCode, i.HMaterID, i.HAuxPropID, i.HBatchNo, i.HMTONo, i.HWHID, i.HSPID, i.HQty,
  IFNULL(m.HNumber, '') 物料代码, IFNULL(m.HName, '') 物料名称, IFNULL(w.HName, '') 仓库, IFNULL(p.HName, '') 仓位
FROM KF_ICInventory_BarCode i
LEFT JOIN Gy_Material m ON m.HItemID = i.HMaterID
LEFT JOIN Gy_Warehouse w ON w.HItemID = i.HWHID
LEFT JOIN Gy_StockPlace p ON p.HItemID = i.HSPID;

CREATE OR REPLACE VIEW h_v_KF_ICInventoryByBarCode AS
SELECT HBarCode, HMaterID, HAuxPropID, HBatchNo, HMTONo, HWHID, 物料代码, 物料名称, 仓库, SUM(HQty) HQty
FROM h_v_KF_ICInventory_BarCode GROUP BY HBarCode, HMaterID, HAuxPropID, HBatchNo, HMTONo, HWHID, 物料代码, 物料名称, 仓库;

CREATE OR REPLACE VIEW h_v_KF_MaterByBarCode AS
SELECT HMaterID, HAuxPropID, HBatchNo, HMTONo, HWHID, 物料代码, 物料名称, 仓库, SUM(HQty) HQty
FROM h_v_KF_ICInventory_BarCode GROUP BY HMaterID, HAuxPropID, HBatchNo, HMTONo, HWHID, 物料代码, 物料名称, 仓库;

CREATE OR REPLACE VIEW h_v_KF_MaterByBarCodeSP AS
SELECT HMaterID, HAuxPropID, HBatchNo, HMTONo, HWHID, HSPID, 物料代码, 物料名称, 仓库, 仓位, SUM(HQty) HQty
FROM h_v_KF_ICInventory_BarCode GROUP BY HMaterID, HAuxPropID, HBatchNo, HMTONo, HWHID, HSPID, 物料代码, 物料名称, 仓库, 仓位;

DELIMITER //

-- '' when the warehouse / stock place pair may take goods, else why not.
CREATE OR REPLACE FUNCTION h_f_WMS_CheckWHandSP(pWHID BIGINT, pSPID BIGINT) RETURNS VARCHAR(100)
BEGIN
  DECLARE vSPFlag INT DEFAULT (SELECT HSPFlag FROM Gy_Warehouse WHERE HItemID = pWHID);
  IF pWHID = 0 THEN RETURN '仓库没有选择！'; END IF;
  IF vSPFlag IS NULL THEN RETURN '仓库不存在！'; END IF;
  IF pSPID <> 0 AND NOT EXISTS (SELECT 1 FROM Gy_StockPlace WHERE HItemID = pSPID AND HWHID = pWHID) THEN
    RETURN '仓位不属于该仓库！';
  END IF;
  IF pSPID = 0 AND vSPFlag = 1 THEN RETURN '仓位没有选择！'; END IF;
  RETURN '';
END //

CREATE OR REPLACE PROCEDURE h_p_WMS_CheckWHandSP(IN pWHID BIGINT, IN pSPID BIGINT)
BEGIN
  DECLARE vErr VARCHAR(100) DEFAULT h_f_WMS_CheckWHandSP(pWHID, pSPID);
  SELECT IF(vErr = '', 0, 1) HBack, vErr HRemark;
END //

-- The scan's warehouse and stock place: those given, else where the barcode is in stock, else the
-- warehouse of the bill's source line of the barcode's material; then checked as h_p_WMS_CheckWHandSP.
CREATE OR REPLACE PROCEDURE h_p_WMS_GetBillWHID(IN pInterID BIGINT, IN pBillType VARCHAR(20), IN pBarCode VARCHAR(100), IN pWHID BIGINT, IN pSPID BIGINT)
BEGIN
  DECLARE vWHID BIGINT DEFAULT pWHID;
  DECLARE vSPID BIGINT DEFAULT pSPID;
  DECLARE vErr VARCHAR(100);
  IF vWHID = 0 THEN
    SELECT HWHID, HSPID INTO vWHID, vSPID FROM KF_ICInventory_BarCode WHERE HBarCode = pBarCode AND HQty > 0 ORDER BY HQty DESC LIMIT 1;
  END IF;
  IF vWHID = 0 THEN
    SELECT t.HWhID, t.HStockPlaceID INTO vWHID, vSPID FROM KF_PonderationBillMain_Temp t
    JOIN Gy_BarCodeBill b ON b.HBarCode = pBarCode AND b.HMaterID = t.HMaterID
    WHERE t.HInterID = pInterID AND t.HBillType = pBillType AND t.HWhID <> 0 ORDER BY t.HItemID LIMIT 1;
  END IF;
  SET vErr = h_f_WMS_CheckWHandSP(vWHID, vSPID);
  SELECT IF(vErr = '', 0, 1) HBack, vWHID HWHID, vSPID HSPID, vErr HRemark;
END //

-- Downgraded goods go to the warehouse marked HJDPFlag.
CREATE OR REPLACE PROCEDURE h_p_WMS_GetBillWHID_JDP(IN pBarCode VARCHAR(100))
BEGIN
  SELECT HItemID HWHID, 0 HSPID FROM Gy_Warehouse WHERE HJDPFlag = 1 ORDER BY HItemID LIMIT 1;
END //

-- The source bill the barcode was made for, with its supplier (customer) and department.
CREATE OR REPLACE PROCEDURE h_p_WMS_BarCode_SourceBillType(IN pInterID BIGINT, IN pBillType VARCHAR(20), IN pBarCode VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Gy_BarCodeBill WHERE HBarCode = pBarCode) THEN
    SELECT 1 HBack, '无效条码！' HRemark;
  ELSE
    SELECT 0 HBack, '' HRemark, IFNULL(m.HBillType, b.HSourceBillType) HSourceBillType, b.HSourceBillNo,
      IFNULL(m.HSupID, 0) HSupID, IFNULL(m.HSupName, '') HSupName, IFNULL(m.HDeptID, 0) HDeptID, IFNULL(m.HDeptName, '') HDeptName
    FROM Gy_BarCodeBill b LEFT JOIN h_v_IF_SourceBillList_Lite m ON m.HBillNo = b.HSourceBillNo AND b.HSourceBillNo <> ''
    WHERE b.HBarCode = pBarCode LIMIT 1;
  END IF;
END //

-- Copies the lines of a source bill into the bill as its plan (once a line); pPlanMode 1 scales each
-- line to pPPQty of the order's planned quantity.
CREATE OR REPLACE PROCEDURE h_p_KF_PonderationBillMain_Temp_AddSource(IN pInterID BIGINT, IN pBillNo VARCHAR(50), IN pBillType VARCHAR(20), IN pMaker VARCHAR(50),
  IN pSourceBillNo VARCHAR(50), IN pSourceBillType VARCHAR(20), IN pRedBlueFlag BOOL, IN pPPQty DECIMAL(18,6), IN pPlanMode INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM HXErp_K3.t_SourceBill WHERE FBillNo = pSourceBillNo AND HBillType = pSourceBillType) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '源单不存在！';
  END IF;
  INSERT INTO KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HQtyMust, HBatchNo, HMTONo, HWhID,
    HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag)
  SELECT pInterID, pBillNo, pBillType, pMaker, s.FItemID, s.FAuxPropID,
    IF(pPlanMode = 1 AND m.FQty <> 0, s.FQty * pPPQty / m.FQty, s.FQty), '', s.FMTONo, s.FStockID,
    m.FInterID, s.FEntryID, m.FBillNo, m.HBillType, pRedBlueFlag
  FROM HXErp_K3.t_SourceBill m JOIN HXErp_K3.t_SourceBillEntry s ON s.FInterID = m.FInterID
  WHERE m.FBillNo = pSourceBillNo AND m.HBillType = pSourceBillType
    AND NOT EXISTS (SELECT 1 FROM KF_PonderationBillMain_Temp t WHERE t.HInterID = pInterID AND t.HBillType = pBillType
      AND t.HBarCode = '' AND t.HSourceInterID = m.FInterID AND t.HSourceEntryID = s.FEntryID);
END //

-- Without scanning: the material's barcode (not a unique or pallet one) takes what the bill's source
-- lines of that material still lack. 1 = no warehouse, 2 = no such barcode.
CREATE OR REPLACE PROCEDURE h_p_WMS_AutoPonderationBill(IN pInterID BIGINT, IN pWHID BIGINT, IN pSPID BIGINT, IN pMaterID BIGINT, IN pAuxPropID BIGINT)
BEGIN
  DECLARE vBarCode VARCHAR(100) DEFAULT (SELECT HBarCode FROM Gy_BarCodeBill WHERE HMaterID = pMaterID AND HAuxPropID = pAuxPropID
    AND HBarCodeType NOT IN ('唯一条码', '托盘条码') ORDER BY HBarCode LIMIT 1);
  IF pWHID = 0 THEN
    SELECT 1 HBack;
  ELSEIF vBarCode IS NULL THEN
    SELECT 2 HBack;
  ELSE
    INSERT INTO KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode,
      HBatchNo, HMTONo, HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag, HPieceQty, HSTOCKORGID, HOWNERID)
    SELECT * FROM (
      SELECT p.HInterID, p.HBillNo, p.HBillType, p.HMaker, p.HMaterID, p.HAuxPropID, b.HErpClsID,
        p.HQtyMust - IFNULL((SELECT SUM(s.HQty) FROM KF_PonderationBillMain_Temp s WHERE s.HInterID = p.HInterID AND s.HBillType = p.HBillType
          AND s.HSourceInterID = p.HSourceInterID AND s.HSourceEntryID = p.HSourceEntryID AND s.HBarCode <> ''), 0) HQty,
        p.HQtyMust, b.HBarCode, b.HBatchNo, b.HMTONo, pWHID, pSPID, p.HSourceInterID, p.HSourceEntryID, p.HSourceBillNo, p.HSourceBillType,
        p.HRedBlueFlag, 1, p.HSTOCKORGID, p.HOWNERID
      FROM KF_PonderationBillMain_Temp p JOIN Gy_BarCodeBill b ON b.HBarCode = vBarCode
      WHERE p.HInterID = pInterID AND p.HBarCode = '' AND p.HMaterID = pMaterID AND p.HAuxPropID = pAuxPropID) a
    WHERE a.HQty > 0;
    SELECT 0 HBack;
  END IF;
END //

-- Owner, warehouse and stock place the bill's line of this barcode went to.
CREATE OR REPLACE PROCEDURE h_p_Kf_GetOrgandWHSPByTemp_CLD(IN pInterID BIGINT, IN pBarCode VARCHAR(100))
BEGIN
  SELECT t.HOWNERID, IFNULL(o.HName, '') HOWNERNAME, t.HWhID, IFNULL(w.HName, '') HWhName, t.HStockPlaceID HSPID, IFNULL(p.HName, '') HSPName
  FROM KF_PonderationBillMain_Temp t
  LEFT JOIN Gy_ORGANIZATIONS o ON o.HItemID = t.HOWNERID
  LEFT JOIN Gy_Warehouse w ON w.HItemID = t.HWhID
  LEFT JOIN Gy_StockPlace p ON p.HItemID = t.HStockPlaceID
  WHERE t.HInterID = pInterID AND t.HBarCode = pBarCode ORDER BY t.HItemID DESC LIMIT 1;
END //

-- The box-shipped production orders of the barcode's material.
CREATE OR REPLACE PROCEDURE h_p_WMS_GetICMOBillandHMaterID_XF(IN pBarCode VARCHAR(100))
BEGIN
  SELECT m.FInterID HInterID, s.FEntryID HEntryID, m.FBillNo HBillNo, s.FItemID HMaterID, s.FStockID HWhID
  FROM HXErp_K3.t_SourceBill m JOIN HXErp_K3.t_SourceBillEntry s ON s.FInterID = m.FInterID
  JOIN Gy_BarCodeBill b ON b.HBarCode = pBarCode AND b.HMaterID = s.FItemID
  WHERE m.HBillType = '3710' AND m.FXFFlag = 1;
END //

-- Sales-out scan: the barcode joins the bill's source line of its material (its whole quantity, from
-- stock in the warehouse on a blue bill). pSameMater 0 takes the bill's first source line whatever the
-- material and signals errors instead of returning them.
CREATE OR REPLACE PROCEDURE h_p_Kf_SellOutBill_AddTemp(IN pInterID BIGINT, IN pBillNo VARCHAR(50), IN pBillType VARCHAR(20), IN pMaker VARCHAR(50),
  IN pBarCode VARCHAR(100), IN pWHID BIGINT, IN pSPID BIGINT, IN pRedBlueFlag VARCHAR(10), IN pOWNERID BIGINT, IN pSameMater BOOL)
BEGIN
  DECLARE vRed BOOL DEFAULT pRedBlueFlag IN ('True', '1');
  DECLARE vErr VARCHAR(100) DEFAULT '';
  DECLARE vItemID BIGINT;
  IF NOT EXISTS (SELECT 1 FROM Gy_BarCodeBill WHERE HBarCode = pBarCode) THEN
    SET vErr = '无效条码！';
  ELSEIF EXISTS (SELECT 1 FROM KF_PonderationBillMain_Temp WHERE HInterID = pInterID AND HBillType = pBillType AND HBarCode = pBarCode) THEN
    SET vErr = '存在相同条码，请勿重复扫描！';
  ELSE
    SET vItemID = (SELECT t.HItemID FROM KF_PonderationBillMain_Temp t JOIN Gy_BarCodeBill b ON b.HBarCode = pBarCode
      WHERE t.HInterID = pInterID AND t.HBillType = pBillType AND t.HBarCode = '' AND (NOT pSameMater OR t.HMaterID = b.HMaterID)
      ORDER BY t.HItemID LIMIT 1);
    IF vItemID IS NULL THEN
      SET vErr = IF(pSameMater, '条码物料不在源单中！', '没有源单，请先扫描源单！');
    ELSEIF NOT vRed AND (SELECT HQty FROM Gy_BarCodeBill WHERE HBarCode = pBarCode) > (SELECT IFNULL(SUM(HQty), 0) FROM KF_ICInventory_BarCode
      WHERE HBarCode = pBarCode AND HWHID = pWHID AND (pSPID = 0 OR HSPID = pSPID)) THEN
      SET vErr = '库存不足！';
    ELSE
      INSERT INTO KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode,
        HBatchNo, HMTONo, HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag, HPieceQty, HSTOCKORGID, HOWNERID)
      SELECT pInterID, pBillNo, pBillType, pMaker, b.HMaterID, b.HAuxPropID, b.HErpClsID, b.HQty, IF(pSameMater, t.HQtyMust, 0), b.HBarCode,
        b.HBatchNo, b.HMTONo, pWHID, pSPID, t.HSourceInterID, t.HSourceEntryID, t.HSourceBillNo, t.HSourceBillType, vRed, 1, pOWNERID, pOWNERID
      FROM Gy_BarCodeBill b JOIN KF_PonderationBillMain_Temp t ON t.HItemID = vItemID WHERE b.HBarCode = pBarCode;
    END IF;
  END IF;
  IF NOT pSameMater AND vErr <> '' THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = vErr;
  END IF;
  IF pSameMater THEN
    SELECT IF(vErr = '', 0, 1) HBack, vErr HRemark;
  END IF;
END //

CREATE OR REPLACE PROCEDURE h_p_Kf_SellOutBill_AddTemp_RalnoTix(IN pInterID BIGINT, IN pBillNo VARCHAR(50), IN pBillType VARCHAR(20), IN pMaker VARCHAR(50),
  IN pBarCode VARCHAR(100), IN pWHID BIGINT, IN pSPID BIGINT, IN pRedBlueFlag VARCHAR(10), IN pOWNERID BIGINT)
BEGIN
  CALL h_p_Kf_SellOutBill_AddTemp(pInterID, pBillNo, pBillType, pMaker, pBarCode, pWHID, pSPID, pRedBlueFlag, pOWNERID, 1);
END //

CREATE OR REPLACE PROCEDURE h_p_Kf_SellOutBill_AddTemp_DifferentMater_RalnoTix(IN pInterID BIGINT, IN pBillNo VARCHAR(50), IN pBillType VARCHAR(20), IN pMaker VARCHAR(50),
  IN pBarCode VARCHAR(100), IN pWHID BIGINT, IN pSPID BIGINT, IN pRedBlueFlag VARCHAR(10), IN pOWNERID BIGINT)
BEGIN
  CALL h_p_Kf_SellOutBill_AddTemp(pInterID, pBillNo, pBillType, pMaker, pBarCode, pWHID, pSPID, pRedBlueFlag, pOWNERID, 0);
END //

-- Sales return scan: the barcode comes back against the sales order it was last shipped on (a saved
-- sales-out line); returns that source with its customer and department.
CREATE OR REPLACE PROCEDURE h_p_Kf_SellOutBackBill_AddTemp_RalnoTix(IN pInterID BIGINT, IN pBillNo VARCHAR(50), IN pBillType VARCHAR(20), IN pMaker VARCHAR(50),
  IN pBarCode VARCHAR(100), IN pQty DECIMAL(18,6), IN pWHID BIGINT, IN pSPID BIGINT, IN pRedBlueFlag VARCHAR(10), IN pOWNERID BIGINT, IN pExpressNumber VARCHAR(100))
BEGIN
  DECLARE vItemID BIGINT DEFAULT (SELECT HItemID FROM KF_PonderationBillMain_Temp WHERE HBarCode = pBarCode AND HBillType = '1205'
    AND HRelationInterID <> 0 ORDER BY HItemID DESC LIMIT 1);
  IF NOT EXISTS (SELECT 1 FROM Gy_BarCodeBill WHERE HBarCode = pBarCode) THEN
    SELECT 1 HBack, '无效条码！' HRemark;
  ELSEIF EXISTS (SELECT 1 FROM KF_PonderationBillMain_Temp WHERE HInterID = pInterID AND HBillType = pBillType AND HBarCode = pBarCode) THEN
    SELECT 1 HBack, '存在相同条码，请勿重复扫描！' HRemark;
  ELSEIF vItemID IS NULL THEN
    SELECT 1 HBack, '该条码没有销售出库记录！' HRemark;
  ELSE
    INSERT INTO KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode,
      HBatchNo, HMTONo, HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag, HPieceQty, HSTOCKORGID, HOWNERID)
    SELECT pInterID, pBillNo, pBillType, pMaker, b.HMaterID, b.HAuxPropID, b.HErpClsID, IF(pQty > 0, pQty, b.HQty), 0, b.HBarCode,
      b.HBatchNo, b.HMTONo, pWHID, pSPID, t.HSourceInterID, t.HSourceEntryID, t.HSourceBillNo, t.HSourceBillType, pRedBlueFlag IN ('True', '1'), 1, pOWNERID, pOWNERID
    FROM Gy_BarCodeBill b JOIN KF_PonderationBillMain_Temp t ON t.HItemID = vItemID WHERE b.HBarCode = pBarCode;
    SELECT 0 HBack, '' HRemark, t.HSourceBillNo, t.HSourceBillType, IFNULL(m.HSupID, 0) HSupID, IFNULL(m.HSupName, '') HSupName,
      IFNULL(m.HDeptID, 0) HDeptID, IFNULL(m.HDeptName, '') HDeptName
    FROM KF_PonderationBillMain_Temp t LEFT JOIN h_v_IF_SellBillList_Lite m ON m.HInterID = t.HSourceInterID WHERE t.HItemID = vItemID LIMIT 1;
  END IF;
END //

-- One more sales order scanned onto a sales-out bill: its lines join the bill's plan. First result: the
-- bill's source lines; second: 0 with the order's customer and department, or 1 with the reason.
CREATE OR REPLACE PROCEDURE h_p_IF_MulSourceBill_Add_SellOut(IN pInterID BIGINT, IN pBillNo VARCHAR(50), IN pBillType VARCHAR(20), IN pSourceBillNo VARCHAR(50),
  IN pSourceBillType VARCHAR(20), IN pRedBlueFlag VARCHAR(10))
BEGIN
  DECLARE vSourceID BIGINT DEFAULT (SELECT FInterID FROM HXErp_K3.t_SourceBill WHERE FBillNo = pSourceBillNo AND HBillType = pSourceBillType LIMIT 1);
  DECLARE vHad BOOL DEFAULT EXISTS (SELECT 1 FROM KF_PonderationBillMain_Temp WHERE HInterID = pInterID AND HBillType = pBillType AND HSourceInterID = vSourceID);
  IF vSourceID IS NOT NULL AND NOT vHad THEN
    CALL h_p_KF_PonderationBillMain_Temp_AddSource(pInterID, pBillNo, pBillType, '', pSourceBillNo, pSourceBillType, pRedBlueFlag = '红字', 0, 0);
  END IF;
  SELECT * FROM KF_PonderationBillMain_Temp WHERE HInterID = pInterID AND HBillType = pBillType AND HBarCode = '';
  IF vSourceID IS NULL THEN
    SELECT 1 HBack, '源单不存在！' HRemark;
  ELSEIF vHad THEN
    SELECT 1 HBack, '该源单已扫描！' HRemark;
  ELSE
    SELECT 0 HBack, '' HRemark, HBillNo HSourceBillNo, HBillType HSourceBillType, HSupID, HSupName, HDeptID, HDeptName
    FROM h_v_IF_SellBillList_Lite WHERE HInterID = vSourceID LIMIT 1;
  END IF;
END //

DELIMITER ;
