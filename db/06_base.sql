-- Master data read by the DAL views (src/DAL/): warehouses, stock places, virtual warehouses and
-- subsidy items, and the interface views over them.
USE HXErp;

CREATE TABLE IF NOT EXISTS Gy_Warehouse (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50) NOT NULL DEFAULT '',
  HName VARCHAR(100) NOT NULL DEFAULT '',
  HSPFlag BOOL NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Gy_StockPlace (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50) NOT NULL DEFAULT '',
  HName VARCHAR(100) NOT NULL DEFAULT '',
  HWHID BIGINT NOT NULL DEFAULT 0,
  HSPGroupID BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Gy_VirtualWarehouse (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50) NOT NULL DEFAULT '',
  HName VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Gy_DuSubsidyItem (
  HItemID BIGINT AUTO_INCREMENT PRIMARY KEY,
  HNumber VARCHAR(50) NOT NULL DEFAULT '',
  HName VARCHAR(100) NOT NULL DEFAULT ''
);

-- HIsStockMgr: the warehouse needs a stock place (Gy_Warehouse.HSPFlag).
CREATE OR REPLACE VIEW h_v_IF_Warehouse AS
SELECT HItemID, HNumber, HName, HSPFlag AS HIsStockMgr FROM Gy_Warehouse;

-- Mould stock is kept in the stock places (ClsPub_BLL.SetGridMouldStock reads either).
CREATE OR REPLACE VIEW h_v_IF_MouldStock AS
SELECT HItemID, HNumber, HName FROM Gy_StockPlace;
