-- Stands in for the K3 ERP's database (SQLHelper.ClsCNK3).
USE HXErp_K3;

-- K3 inventory by material and batch.
CREATE TABLE ICInventory (
  FItemID BIGINT,
  FBatchNo VARCHAR(50),
  FQty DECIMAL(18,4)
);

DELIMITER //

-- Batch to use for a material: the first batch (by number) still in stock.
CREATE PROCEDURE h_p_Kf_GetBatchNo_K3(IN HMaterID BIGINT)
BEGIN
  SELECT FBatchNo AS HBatchNo FROM ICInventory
  WHERE FItemID = HMaterID AND FQty > 0
  ORDER BY FBatchNo
  LIMIT 1;
END //

DELIMITER ;
