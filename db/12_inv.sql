-- Stock for the inventory pick dialogs (KF_ICInventoryList*), the PDA pack bills (DAL.ClsSc_Pack*Bill)
-- and the contract review sheet (ClsXt_CheckExtend_Ctl).
USE HXErp;

-- On-hand stock by material, warehouse, stock place and batch.
CREATE TABLE KF_ICInventory (
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HWHID BIGINT NOT NULL DEFAULT 0,
  HSPID BIGINT NOT NULL DEFAULT 0,
  HBatchNo VARCHAR(50) NOT NULL DEFAULT '',
  HAuxPropID BIGINT NOT NULL DEFAULT 0,
  HMTONo VARCHAR(50) NOT NULL DEFAULT '',
  HProduceDate DATETIME NULL,
  HExpiryDate DATETIME NULL,
  HQty DECIMAL(18,6) NOT NULL DEFAULT 0
);

-- On-hand moulds by mould, warehouse, stock place and batch.
CREATE TABLE KF_ICInventory_Mould (
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HWHID BIGINT NOT NULL DEFAULT 0,
  HSPID BIGINT NOT NULL DEFAULT 0,
  HBatchNo VARCHAR(50) NOT NULL DEFAULT '',
  HQty DECIMAL(18,6) NOT NULL DEFAULT 0
);

CREATE OR REPLACE VIEW h_v_KF_ICInventoryList AS
SELECT s.HMaterID AS hmaterid, s.HWHID AS hwhid, s.HSPID AS hspid, m.HNumber AS 物料代码, m.HName AS 物料名称,
  m.HModel AS 规格型号, w.HName AS 仓库, p.HName AS 仓位, s.HBatchNo AS 批次, s.HQty AS 数量
FROM KF_ICInventory s
LEFT JOIN Gy_Material m ON m.HItemID = s.HMaterID
LEFT JOIN Gy_Warehouse w ON w.HItemID = s.HWHID
LEFT JOIN Gy_StockPlace p ON p.HItemID = s.HSPID
WHERE s.HQty > 0;

CREATE OR REPLACE VIEW h_v_KF_ICInventoryList_IF AS
SELECT s.HMaterID AS hmaterid, s.HWHID AS hwhid, s.HSPID AS hspid, s.HAuxPropID, m.HNumber AS 物料代码,
  m.HName AS 物料名称, m.HModel AS 规格型号, w.HName AS 仓库, p.HName AS 仓位, s.HBatchNo AS 批次,
  s.HMTONo AS 计划跟踪号, DATE_FORMAT(s.HProduceDate, '%Y-%m-%d') AS 生产日期,
  DATE_FORMAT(s.HExpiryDate, '%Y-%m-%d') AS 有效期至, s.HQty AS 数量
FROM KF_ICInventory s
LEFT JOIN Gy_Material m ON m.HItemID = s.HMaterID
LEFT JOIN Gy_Warehouse w ON w.HItemID = s.HWHID
LEFT JOIN Gy_StockPlace p ON p.HItemID = s.HSPID
WHERE s.HQty > 0;

CREATE OR REPLACE VIEW h_v_KF_ICInventoryList_Mould AS
SELECT s.HMaterID AS hmaterid, s.HWHID AS hwhid, s.HSPID AS hspid, m.HNumber AS 模具代码, m.HName AS 模具名称,
  w.HName AS 仓库, p.HName AS 仓位, s.HBatchNo AS 批次, s.HQty AS 数量
FROM KF_ICInventory_Mould s
LEFT JOIN Gy_Material m ON m.HItemID = s.HMaterID
LEFT JOIN Gy_Warehouse w ON w.HItemID = s.HWHID
LEFT JOIN Gy_StockPlace p ON p.HItemID = s.HSPID
WHERE s.HQty > 0;

-- K3's own stock, read through SQLHelper.ClsCNK3.
ALTER TABLE HXErp_K3.ICInventory ADD COLUMN FStockID BIGINT NOT NULL DEFAULT 0, ADD COLUMN FStockPlaceID BIGINT NOT NULL DEFAULT 0;

CREATE OR REPLACE VIEW HXErp_K3.h_v_KF_ICInventoryList_K3 AS
SELECT FItemID AS hmaterid, FStockID AS hwhid, FStockPlaceID AS hspid, FBatchNo AS 批次, FQty AS 数量
FROM HXErp_K3.ICInventory
WHERE FQty > 0;

-- PDA pack bills: split (拆箱), double and union (合箱) have the same shape. Scanned lines wait in
-- *Sub_Temp under the bill's HInterID; saving the bill writes *Main and moves its lines into *Sub.
CREATE TABLE Sc_PackSplitBillMain (
  HInterID BIGINT NOT NULL PRIMARY KEY,
  HBillNo VARCHAR(50) NOT NULL DEFAULT '',
  HDate DATETIME NULL,
  HBarCode VARCHAR(100) NOT NULL DEFAULT '',
  HMaker VARCHAR(50) NOT NULL DEFAULT '',
  HRemark VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE Sc_PackSplitBillSub (
  HEntryID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HInterID BIGINT NOT NULL DEFAULT 0,
  HBarCode VARCHAR(100) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HBatchNo VARCHAR(50) NOT NULL DEFAULT '',
  HQty DECIMAL(18,6) NOT NULL DEFAULT 0
);

CREATE TABLE Sc_PackSplitBillSub_Temp LIKE Sc_PackSplitBillSub;
CREATE TABLE Sc_PackDoubleBillMain LIKE Sc_PackSplitBillMain;
CREATE TABLE Sc_PackDoubleBillSub LIKE Sc_PackSplitBillSub;
CREATE TABLE Sc_PackDoubleBillSub_Temp LIKE Sc_PackSplitBillSub;
CREATE TABLE Sc_PackUnionBillMain LIKE Sc_PackSplitBillMain;
CREATE TABLE Sc_PackUnionBillSub LIKE Sc_PackSplitBillSub;
CREATE TABLE Sc_PackUnionBillSub_Temp LIKE Sc_PackSplitBillSub;

-- Contract review sheet (合同评审会签表) of a sales order. HCheckItem is the step waiting to be signed;
-- each step has its signer, sign date and (but for the two signatures) note.
CREATE TABLE A3_SeOrderBill_CheckExtend (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HBillNo VARCHAR(50) NOT NULL DEFAULT '',
  HCusNumber VARCHAR(50) NOT NULL DEFAULT '',
  HBacker VARCHAR(50) NOT NULL DEFAULT '',
  HBackDate DATETIME NULL,
  HCommDate DATETIME NULL,
  HType VARCHAR(50) NOT NULL DEFAULT '',
  HTypeNote VARCHAR(255) NOT NULL DEFAULT '',
  HSelType VARCHAR(50) NOT NULL DEFAULT '',
  HRequester VARCHAR(50) NOT NULL DEFAULT '',
  HRequestDate DATETIME NULL,
  HRequestNote VARCHAR(255) NOT NULL DEFAULT '',
  HCheckItem VARCHAR(50) NOT NULL DEFAULT '',
  HManager VARCHAR(50) NOT NULL DEFAULT '',
  HManagerDate DATETIME NULL,
  HManagerNote VARCHAR(255) NOT NULL DEFAULT '',
  HFstManager VARCHAR(50) NOT NULL DEFAULT '',
  HFstManagerDate DATETIME NULL,
  HFstManagerNote VARCHAR(255) NOT NULL DEFAULT '',
  HProdCheckDate DATETIME NULL,
  HProdMan VARCHAR(50) NOT NULL DEFAULT '',
  HProdManDate DATETIME NULL,
  HProdManNote VARCHAR(255) NOT NULL DEFAULT '',
  HLstRequesterCheckDate DATETIME NULL,
  HLstRequester VARCHAR(50) NOT NULL DEFAULT '',
  HLstRequesterDate DATETIME NULL,
  HLstRequesterNote VARCHAR(255) NOT NULL DEFAULT '',
  HLstCommDate DATETIME NULL,
  HRequesterSign VARCHAR(50) NOT NULL DEFAULT '',
  HRequesterSignDate DATETIME NULL,
  HProdManSign VARCHAR(50) NOT NULL DEFAULT '',
  HProdManSignDate DATETIME NULL,
  HLstManager VARCHAR(50) NOT NULL DEFAULT '',
  HLstManagerDate DATETIME NULL,
  HLstManagerNote VARCHAR(255) NOT NULL DEFAULT '',
  HStatus BIGINT NOT NULL DEFAULT 0
);

DELIMITER //

-- Sets HCheckItem to the first step not yet signed, in the order 部门经理, 主管经理, 生产评审, 业务确认,
-- 业务签字, 生产签字, 经理终审 ('' when all are signed). Returns 99 and the next step, or 0 and why not.
CREATE PROCEDURE h_p_GetNextChecker(IN sBillNo VARCHAR(50))
BEGIN
  DECLARE sNext VARCHAR(50) DEFAULT NULL;
  SELECT CASE WHEN HManager = '' THEN '部门经理' WHEN HFstManager = '' THEN '主管经理'
    WHEN HProdMan = '' THEN '生产评审' WHEN HLstRequester = '' THEN '业务确认'
    WHEN HRequesterSign = '' THEN '业务签字' WHEN HProdManSign = '' THEN '生产签字'
    WHEN HLstManager = '' THEN '经理终审' ELSE '' END
  INTO sNext FROM A3_SeOrderBill_CheckExtend WHERE HBillNo = sBillNo LIMIT 1;
  IF sNext IS NULL THEN
    SELECT 0 AS HBack, CONCAT('评审单', sBillNo, '不存在！') AS HRemark;
  ELSE
    UPDATE A3_SeOrderBill_CheckExtend SET HCheckItem = sNext WHERE HBillNo = sBillNo;
    SELECT 99 AS HBack, IF(sNext = '', '评审已完成！', CONCAT('下一审核：', sNext)) AS HRemark;
  END IF;
END //

-- Signs step sItem of the sheet as sUser on dDate with sNote. Only the step waiting (HCheckItem) can be
-- signed; otherwise the result has no row.
CREATE PROCEDURE h_p_A3_SeOrderBillExtend_Check(IN sBillNo VARCHAR(50), IN dDate DATETIME, IN sItem VARCHAR(50),
  IN sNote VARCHAR(255), IN sUser VARCHAR(50))
BEGIN
  DECLARE n INT DEFAULT 0;
  UPDATE A3_SeOrderBill_CheckExtend SET
    HManager = IF(sItem = '部门经理', sUser, HManager), HManagerDate = IF(sItem = '部门经理', dDate, HManagerDate),
    HManagerNote = IF(sItem = '部门经理', sNote, HManagerNote),
    HFstManager = IF(sItem = '主管经理', sUser, HFstManager), HFstManagerDate = IF(sItem = '主管经理', dDate, HFstManagerDate),
    HFstManagerNote = IF(sItem = '主管经理', sNote, HFstManagerNote),
    HProdMan = IF(sItem = '生产评审', sUser, HProdMan), HProdManDate = IF(sItem = '生产评审', dDate, HProdManDate),
    HProdManNote = IF(sItem = '生产评审', sNote, HProdManNote),
    HLstRequester = IF(sItem = '业务确认', sUser, HLstRequester),
    HLstRequesterDate = IF(sItem = '业务确认', dDate, HLstRequesterDate),
    HLstRequesterNote = IF(sItem = '业务确认', sNote, HLstRequesterNote),
    HRequesterSign = IF(sItem = '业务签字', sUser, HRequesterSign),
    HRequesterSignDate = IF(sItem = '业务签字', dDate, HRequesterSignDate),
    HProdManSign = IF(sItem = '生产签字', sUser, HProdManSign), HProdManSignDate = IF(sItem = '生产签字', dDate, HProdManSignDate),
    HLstManager = IF(sItem = '经理终审', sUser, HLstManager), HLstManagerDate = IF(sItem = '经理终审', dDate, HLstManagerDate),
    HLstManagerNote = IF(sItem = '经理终审', sNote, HLstManagerNote)
  WHERE HBillNo = sBillNo AND HCheckItem = sItem AND sItem <> '';
  SET n = ROW_COUNT();
  SELECT CONCAT(sItem, '审核成功！') AS HRemark FROM DUAL WHERE n > 0;
END //

DELIMITER ;
