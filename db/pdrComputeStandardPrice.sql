DROP PROCEDURE IF EXISTS pdrComputeStandardPrice;
SET NAMES utf8mb4;
-- 普通价格表（tb_pricetable，如 标准价格表）的正价，发件信息录入
-- (Frm_DataInput.TotalCompute_After20140910) 按 TB_PricePdrRelation 调用。
-- 与中转费同样分段，但没有首重附加重量：
--   不超过首重标准的一半：FirstHalfWeight；不超过首重标准：FirstWholeWeight；
--   超过首重标准：FirstWholeWeight + 超出部分每整公斤 OtherWholeWeight，
--   重量的小数部分不超过 0.5 加 OtherHalfWeight，超过 0.5 加 OtherWholeWeight。
-- 价格表中没有该目的地时正价为 0。
DELIMITER $$
CREATE PROCEDURE pdrComputeStandardPrice(strUserid TEXT, strStepPriceTableName TEXT, strDestn TEXT,
    dWeight DECIMAL(12,2), OUT dFee DECIMAL(12,2))
BEGIN
    DECLARE dStandard, dFirstHalf, dFirstWhole, dOtherHalf, dOtherWhole DECIMAL(12,2);
    DECLARE dFraction DECIMAL(12,2);
    DECLARE bFound INT DEFAULT 1;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET bFound = 0;

    SET dFee = 0;
    SELECT FirstWeightStandard, FirstHalfWeight, FirstWholeWeight, OtherHalfWeight, OtherWholeWeight
    INTO dStandard, dFirstHalf, dFirstWhole, dOtherHalf, dOtherWhole
    FROM tb_pricetable
    WHERE UserID = strUserid AND PriceTableName = strStepPriceTableName AND Destination = strDestn
    LIMIT 1;
    IF bFound = 1 THEN
        IF dWeight <= dStandard / 2 THEN
            SET dFee = dFirstHalf;
        ELSEIF dWeight <= dStandard THEN
            SET dFee = dFirstWhole;
        ELSE
            SET dFraction = dWeight - FLOOR(dWeight);
            SET dFee = dFirstWhole + FLOOR(dWeight - dStandard) * dOtherWhole;
            IF dFraction > 0.5 THEN
                SET dFee = dFee + dOtherWhole;
            ELSEIF dFraction > 0 THEN
                SET dFee = dFee + dOtherHalf;
            END IF;
        END IF;
    END IF;
END$$
DELIMITER ;
