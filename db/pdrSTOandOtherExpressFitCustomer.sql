-- 发件信息录入 (Frm_DataInput.AutoFIt) for 申通 and the carriers other than 圆通/中通/韵达: the
-- sheet has no destination, so its rows are handed to pdrZTOandYTOFitCustomerAndDestn with an empty
-- destination text (customer, salesman and release time fitted; Destination and DeliverZone empty).
-- strMsg: user ID, then nCount rows of PostNo, LoadTime, CompanyWeight, PostType, RemainRowsNum,
-- each field followed by '[{'.
DROP PROCEDURE IF EXISTS pdrSTOandOtherExpressFitCustomer;
DELIMITER $$
CREATE PROCEDURE pdrSTOandOtherExpressFitCustomer(IN strMsg MEDIUMTEXT, IN nCount INT)
BEGIN
    DECLARE nPos INT DEFAULT LOCATE('[{', strMsg) + 2;
    DECLARE nEnd INT;
    DECLARE i INT DEFAULT 0;
    DECLARE j INT;
    DECLARE strRows MEDIUMTEXT DEFAULT SUBSTRING(strMsg, 1, nPos - 1);

    WHILE i < nCount DO
        SET nEnd = nPos;
        SET j = 0;
        WHILE j < 5 DO
            SET nEnd = LOCATE('[{', strMsg, nEnd) + 2;
            SET j = j + 1;
        END WHILE;
        SET strRows = CONCAT(strRows, SUBSTRING(strMsg, nPos, nEnd - nPos), '[{');
        SET nPos = nEnd;
        SET i = i + 1;
    END WHILE;
    CALL pdrZTOandYTOFitCustomerAndDestn(strRows, nCount);
END$$
DELIMITER ;
