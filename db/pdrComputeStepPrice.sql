DROP PROCEDURE IF EXISTS pdrComputeStepPrice;
SET NAMES utf8mb4;
-- 阶梯价格表的正价（发件信息录入 Frm_DataInput.TotalCompute_After20140910 按 TB_PricePdrRelation 调用，
-- pdrSaveStepPriceTable 把自定义价格表绑定到本过程）。
-- 按 WeightNo 顺序处理该目的地的各段，起始重量小于重量的段：
--   定价：加 PriceFee；
--   递增：超出起始重量（至多到截止重量）的部分，每 StepWeight（不足一步按一步）加 PriceFee；
--   特殊：重量不超过截止重量时，全部重量每 StepWeight（不足一步按一步）按 PriceFee 计算，取代之前各段的价格。
-- 该目的地没有任何段时正价为 0。
DELIMITER $$
CREATE PROCEDURE pdrComputeStepPrice(strUserid TEXT, strStepPriceTableName TEXT, strDestn TEXT,
    dWeight DECIMAL(12,2), OUT dFee DECIMAL(12,2))
BEGIN
    DECLARE strType VARCHAR(10);
    DECLARE dFrom, dTo, dStep, dPrice DECIMAL(12,2);
    DECLARE bDone INT DEFAULT 0;
    DECLARE curBand CURSOR FOR
        SELECT PriceType, WeightFrom, WeightTo, StepWeight, PriceFee FROM tb_steppricetable
        WHERE UserID = strUserid AND PriceTableName = strStepPriceTableName AND Destination = strDestn
        ORDER BY WeightNo;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET bDone = 1;

    SET dFee = 0;
    OPEN curBand;
    bandLoop: LOOP
        FETCH curBand INTO strType, dFrom, dTo, dStep, dPrice;
        IF bDone = 1 THEN
            LEAVE bandLoop;
        END IF;
        IF dWeight > dFrom THEN
            IF strType = '定价' THEN
                SET dFee = dFee + dPrice;
            ELSEIF strType = '递增' AND dStep > 0 THEN
                SET dFee = dFee + dPrice * CEIL((LEAST(dWeight, dTo) - dFrom) / dStep);
            ELSEIF strType = '特殊' AND dStep > 0 AND dWeight <= dTo THEN
                SET dFee = dPrice * CEIL(dWeight / dStep);
            END IF;
        END IF;
    END LOOP;
    CLOSE curBand;
END$$
DELIMITER ;
