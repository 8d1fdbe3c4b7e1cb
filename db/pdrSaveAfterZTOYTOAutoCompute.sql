-- 发件信息录入 (Frm_DataInput.SaveAndDisplayProgress, 保存): writes each row to the user's
-- tb_postitem, a number saved before replaced by its new row. Returns in nFeeCount and strFeePost
-- how many and which numbers were not saved before (each followed by ','): a 计件 user pays for
-- those.
-- strMsg: user ID, then nCount rows of PostNo, LoadTime, CompanyWeight, Destination, ActPrice,
-- CustomerName, Salesman, PostType, CompanyPrice, Dividends, TransferFee, InvoiceFee, NetIncome,
-- ModifiedFlag, ReleaseTime, Remarks, DeliverZone, each field followed by '[{'. An empty number
-- is 0 and an empty ReleaseTime NULL (a row added by hand has no prices yet). A date is the
-- program's DateTime text, or 'MM/dd/yyyy HH:mm:ss' for a grid cell reloaded from the database
-- (MySql.Data's MySqlDateTime.ToString).
DROP PROCEDURE IF EXISTS pdrSaveAfterZTOYTOAutoCompute;
DELIMITER $$
CREATE PROCEDURE pdrSaveAfterZTOYTOAutoCompute(IN strMsg MEDIUMTEXT, IN nCount INT, OUT nFeeCount INT, OUT strFeePost TEXT)
BEGIN
    DECLARE nPos INT DEFAULT 1;
    DECLARE nEnd INT;
    DECLARE i INT DEFAULT 0;
    DECLARE j INT;
    DECLARE strUserID VARCHAR(50);
    DECLARE strField VARCHAR(200);
    DECLARE strPostNo, strLoadTime, strWeight, strDestn, strActPrice, strCustomer, strSalesman,
        strPostType, strCompanyPrice, strDividends, strTransferFee, strInvoiceFee, strNetIncome,
        strModified, strReleaseTime, strRemarks, strZone VARCHAR(200);

    SET nFeeCount = 0;
    SET strFeePost = '';
    SET nEnd = LOCATE('[{', strMsg, nPos); SET strUserID = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    WHILE i < nCount DO
        SET j = 0;
        WHILE j < 17 DO
            SET nEnd = LOCATE('[{', strMsg, nPos); SET strField = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
            CASE j
                WHEN 0 THEN SET strPostNo = strField;
                WHEN 1 THEN SET strLoadTime = IF(strField LIKE '__/__/____ %', STR_TO_DATE(strField, '%m/%d/%Y %H:%i:%s'), strField);
                WHEN 2 THEN SET strWeight = strField;
                WHEN 3 THEN SET strDestn = strField;
                WHEN 4 THEN SET strActPrice = strField;
                WHEN 5 THEN SET strCustomer = strField;
                WHEN 6 THEN SET strSalesman = strField;
                WHEN 7 THEN SET strPostType = strField;
                WHEN 8 THEN SET strCompanyPrice = strField;
                WHEN 9 THEN SET strDividends = strField;
                WHEN 10 THEN SET strTransferFee = strField;
                WHEN 11 THEN SET strInvoiceFee = strField;
                WHEN 12 THEN SET strNetIncome = strField;
                WHEN 13 THEN SET strModified = strField;
                WHEN 14 THEN SET strReleaseTime = NULLIF(IF(strField LIKE '__/__/____ %', STR_TO_DATE(strField, '%m/%d/%Y %H:%i:%s'), strField), '');
                WHEN 15 THEN SET strRemarks = strField;
                ELSE SET strZone = strField;
            END CASE;
            SET j = j + 1;
        END WHILE;

        IF EXISTS (SELECT 1 FROM tb_postitem WHERE UserID = strUserID AND PostNo = strPostNo) THEN
            DELETE FROM tb_postitem WHERE UserID = strUserID AND PostNo = strPostNo;
        ELSE
            SET nFeeCount = nFeeCount + 1;
            SET strFeePost = CONCAT(strFeePost, strPostNo, ',');
        END IF;
        INSERT INTO tb_postitem (UserID, PostNo, LoadTime, CompanyWeight, Destination, DeliverZone,
            ActPrice, CustomerName, Salesman, PostType, CompanyPrice, Dividends, TransferFee,
            InvoiceFee, NetIncome, ModifiedFlag, ReleaseTime, Remarks)
        VALUES (strUserID, strPostNo, strLoadTime, IF(strWeight = '', 0, strWeight), strDestn, strZone,
            IF(strActPrice = '', 0, strActPrice), strCustomer, strSalesman, strPostType,
            IF(strCompanyPrice = '', 0, strCompanyPrice), IF(strDividends = '', 0, strDividends),
            IF(strTransferFee = '', 0, strTransferFee), IF(strInvoiceFee = '', 0, strInvoiceFee),
            IF(strNetIncome = '', 0, strNetIncome), IF(strModified = '', 0, strModified),
            strReleaseTime, strRemarks);
        SET i = i + 1;
    END WHILE;
END$$
DELIMITER ;
