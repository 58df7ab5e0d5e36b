-- Print templates shipped in the report folder (src/report/<HName>.grf), listed by the template
-- picker Gy_OpenTmp for their module (HModel = the form's ModName).
USE HXErp;

INSERT INTO Gy_OpenTmp (HNumber, HName, HModel)
SELECT 'Xt_UpDownBillList01', '上下查单据列表', 'Xt_UpDownBillList' FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM Gy_OpenTmp WHERE HNumber = 'Xt_UpDownBillList01');

INSERT INTO Gy_OpenTmp (HNumber, HName, HModel)
SELECT '999901', '数据导入列表', '9999' FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM Gy_OpenTmp WHERE HNumber = '999901');
