-- 发件信息录入 (Frm_DataInput.AutoFIt) for 圆通, 中通 and 韵达: writes every row it receives to
-- tb_temp with the customer, salesman and release time of the number's newest tb_postrelease row,
-- and the destination in use whose name the sheet's destination text contains (a custom one,
-- SeqNo above 31, before a province), else the province in use of a city (tb_city) it contains.
-- strMsg: user ID, then nCount rows of PostNo, LoadTime, CompanyWeight, PostType, RemainRowsNum,
-- the sheet's destination text, each field followed by '[{'.
DROP PROCEDURE IF EXISTS pdrZTOandYTOFitCustomerAndDestn;
DELIMITER $$
CREATE PROCEDURE pdrZTOandYTOFitCustomerAndDestn(IN strMsg MEDIUMTEXT, IN nCount INT)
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
    DECLARE strZone VARCHAR(100);

    SET nEnd = LOCATE('[{', strMsg, nPos); SET strUserID = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    WHILE i < nCount DO
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strPostNo = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strLoadTime = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strWeight = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strPostType = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strModified = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
        SET nEnd = LOCATE('[{', strMsg, nPos); SET strZone = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;

        -- a number sent twice keeps one row
        IF NOT EXISTS (SELECT 1 FROM tb_temp WHERE UserID = strUserID AND PostNo = strPostNo) THEN
            INSERT INTO tb_temp (UserID, PostNo, LoadTime, CompanyWeight, Destination, DeliverZone,
                CustomerName, Salesman, PostType, ReleaseTime, ModifiedFlag, Remarks)
            SELECT strUserID, strPostNo, strLoadTime, strWeight,
                IFNULL((SELECT t.Destination FROM tb_transferfeetable t
                        WHERE t.UserID = strUserID AND t.IsUsing = '1' AND strZone <> ''
                          AND INSTR(strZone, t.Destination) > 0
                        ORDER BY t.SeqNo > 31 DESC, t.SeqNo LIMIT 1),
                 IFNULL((SELECT t.Destination FROM tb_transferfeetable t JOIN tb_city c ON c.Province = t.Destination
                         WHERE t.UserID = strUserID AND t.IsUsing = '1' AND INSTR(strZone, c.City) > 0
                         ORDER BY t.SeqNo LIMIT 1), '')),
                strZone,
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
