-- 账务统计 (Frm_Account.DoWork, 删除): deletes the listed waybills of the user's tb_postitem.
-- strMsg: user ID, then nCount waybill numbers, each followed by '[{'.
DROP PROCEDURE IF EXISTS pdrDeletePost;
DELIMITER $$
CREATE PROCEDURE pdrDeletePost(IN strMsg MEDIUMTEXT, IN nCount INT)
BEGIN
    DECLARE nPos INT DEFAULT 1;
    DECLARE nEnd INT;
    DECLARE i INT DEFAULT 0;
    DECLARE strUserID VARCHAR(50);
    DECLARE strPostNo VARCHAR(30);

    SET nEnd = LOCATE('[{', strMsg, nPos); SET strUserID = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    WHILE i < nCount DO
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strPostNo = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        DELETE FROM tb_postitem WHERE UserID = strUserID AND PostNo = strPostNo;
        SET i = i + 1;
    END WHILE;
END$$
DELIMITER ;
