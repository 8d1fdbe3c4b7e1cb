-- 发件信息录入 (Frm_DataInput.AutoFIt) for 申通 and the carriers other than 圆通/中通/韵达: writes
-- every row it receives to tb_temp with the customer, salesman and release time of the number's
-- newest tb_postrelease row (the sheet has no destination, so Destination and DeliverZone stay
-- empty).
-- strMsg: user ID, then nCount rows of PostNo, LoadTime, CompanyWeight, PostType, RemainRowsNum,
-- each field followed by '[{'.
DROP PROCEDURE IF EXISTS pdrSTOandOtherExpressFitCustomer;
DELIMITER $$
CREATE PROCEDURE pdrSTOandOtherExpressFitCustomer(IN strMsg TEXT, IN nCount INT)
BEGIN
    DECLARE nPos INT DEFAULT 1;
    DECLARE nEnd INT;
    DECLARE i INT DEFAULT 0;
    DECLARE strUserID VARCHAR(50);
    DECLARE strPostNo VARCHAR(30);
    DECLARE strLoadTime VARCHAR(50);
    DECLARE strWeight VARCHAR(30);
    DECLARE strPostType VARCHAR(20);
    DECLARE strModified VARCHAR(10);

    SET nEnd = LOCATE('[{', strMsg, nPos); SET strUserID = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    WHILE i < nCount DO
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strPostNo = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strLoadTime = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strWeight = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strPostType = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strModified = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;

        -- a number sent twice keeps one row
        IF NOT EXISTS (SELECT 1 FROM tb_temp WHERE UserID = strUserID AND PostNo = strPostNo) THEN
            INSERT INTO tb_temp (UserID, PostNo, LoadTime, CompanyWeight, Destination, DeliverZone,
                CustomerName, Salesman, PostType, ReleaseTime, ModifiedFlag, Remarks)
            SELECT strUserID, strPostNo, strLoadTime, strWeight, '', '',
                IFNULL(r.CustomerName, ''), IFNULL(r.Salesman, ''), strPostType, r.ReleaseTime,
                strModified, ''
            FROM (SELECT 1) d
            LEFT JOIN (SELECT CustomerName, Salesman, ReleaseTime FROM tb_postrelease
                       WHERE UserID = strUserID AND PostNo = strPostNo
                       ORDER BY SeqNo DESC LIMIT 1) r ON 1 = 1;
        END IF;
        SET i = i + 1;
    END WHILE;
END$$
DELIMITER ;
