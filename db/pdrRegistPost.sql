-- 面单登记 (Frm_PostRegist.ReleasePost): writes one tb_postrelease row per registered number.
-- strMsg: user ID, box SeqNo, registration time, customer, salesman, then nCount waybill numbers,
-- each field followed by '[{'.
DROP PROCEDURE IF EXISTS pdrRegistPost;
DELIMITER $$
CREATE PROCEDURE pdrRegistPost(IN strMsg MEDIUMTEXT, IN nCount INT)
BEGIN
    DECLARE nPos INT DEFAULT 1;
    DECLARE nEnd INT;
    DECLARE i INT DEFAULT 0;
    DECLARE strUserID VARCHAR(50);
    DECLARE nSeqNo INT;
    DECLARE strTime VARCHAR(50);
    DECLARE strCustomer VARCHAR(100);
    DECLARE strSalesman VARCHAR(50);
    DECLARE strPostNo VARCHAR(30);

    SET nEnd = LOCATE('[{', strMsg, nPos); SET strUserID = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    SET nEnd = LOCATE('[{', strMsg, nPos); SET nSeqNo = CAST(SUBSTRING(strMsg, nPos, nEnd - nPos) AS SIGNED); SET nPos = nEnd + 2;
    SET nEnd = LOCATE('[{', strMsg, nPos); SET strTime = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    SET nEnd = LOCATE('[{', strMsg, nPos); SET strCustomer = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    SET nEnd = LOCATE('[{', strMsg, nPos); SET strSalesman = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;

    WHILE i < nCount DO
        SET nEnd = LOCATE('[{', strMsg, nPos);
        SET strPostNo = SUBSTRING(strMsg, nPos, nEnd - nPos);
        SET nPos = nEnd + 2;
        INSERT INTO tb_postrelease (UserID, PostNo, SeqNo, ReleaseTime, CustomerName, Salesman)
        VALUES (strUserID, strPostNo, nSeqNo, strTime, strCustomer, strSalesman);
        SET i = i + 1;
    END WHILE;
END$$
DELIMITER ;
