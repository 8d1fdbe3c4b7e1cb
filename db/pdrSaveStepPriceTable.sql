DROP PROCEDURE IF EXISTS pdrSaveStepPriceTable;
SET NAMES utf8mb4;
-- 自定义价格表 (Frm_StepPriceTable.btn_Save_Click) 保存一批阶梯价格表数据，与操作日志同一事务。
-- strMsg：用户ID、价格表名称，然后 nCount 行，每行 9 项：目的地、WeightNo、SeqNo、WeightFrom、
-- WeightTo、PriceType、StepWeight、PriceFee、StartDate；每项后跟 "[{"。
-- 每批都写入价格表绑定表，让客户画面及 IsExistPriceName / DeletePriceTable 看到该价格表，
-- 并由 pdrComputeStepPrice 计算正价。
DELIMITER $$
CREATE PROCEDURE pdrSaveStepPriceTable(strMsg MEDIUMTEXT, nCount INT)
BEGIN
    DECLARE strUserID VARCHAR(50);
    DECLARE strName VARCHAR(100);
    DECLARE strRest MEDIUMTEXT;
    DECLARE strRow TEXT;
    DECLARE i INT DEFAULT 0;

    SET strUserID = SUBSTRING_INDEX(strMsg, '[{', 1);
    SET strName = SUBSTRING_INDEX(SUBSTRING_INDEX(strMsg, '[{', 2), '[{', -1);
    SET strRest = SUBSTRING(strMsg, CHAR_LENGTH(strUserID) + CHAR_LENGTH(strName) + 5);
    WHILE i < nCount DO
        SET strRow = SUBSTRING_INDEX(strRest, '[{', 9);
        SET strRest = SUBSTRING(strRest, CHAR_LENGTH(strRow) + 3);
        INSERT INTO tb_steppricetable (UserID, PriceTableName, Destination, WeightNo, SeqNo, WeightFrom,
            WeightTo, PriceType, StepWeight, PriceFee, StartDate)
        VALUES (strUserID, strName,
            SUBSTRING_INDEX(strRow, '[{', 1),
            SUBSTRING_INDEX(SUBSTRING_INDEX(strRow, '[{', 2), '[{', -1),
            SUBSTRING_INDEX(SUBSTRING_INDEX(strRow, '[{', 3), '[{', -1),
            SUBSTRING_INDEX(SUBSTRING_INDEX(strRow, '[{', 4), '[{', -1),
            SUBSTRING_INDEX(SUBSTRING_INDEX(strRow, '[{', 5), '[{', -1),
            SUBSTRING_INDEX(SUBSTRING_INDEX(strRow, '[{', 6), '[{', -1),
            SUBSTRING_INDEX(SUBSTRING_INDEX(strRow, '[{', 7), '[{', -1),
            SUBSTRING_INDEX(SUBSTRING_INDEX(strRow, '[{', 8), '[{', -1),
            NULLIF(IF(SUBSTRING_INDEX(strRow, '[{', -1) LIKE '__/__/____ %',
                STR_TO_DATE(SUBSTRING_INDEX(strRow, '[{', -1), '%m/%d/%Y %H:%i:%s'), SUBSTRING_INDEX(strRow, '[{', -1)), ''));
        SET i = i + 1;
    END WHILE;

    INSERT INTO tb_pricepdrrelation (UserID, PriceTableName, PdrName)
    VALUES (strUserID, strName, 'pdrComputeStepPrice')
    ON DUPLICATE KEY UPDATE PdrName = VALUES(PdrName);
END$$
DELIMITER ;
