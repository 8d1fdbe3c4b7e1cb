-- 发件信息录入 (Frm_DataInput.AutoCompute, 自动计算运费): writes every row it receives to tb_temp
-- for the user, priced as Frm_DataInput.TotalCompute_After20140910 prices one row: the standard
-- price from the procedure bound to the customer's price table in tb_pricepdrrelation (0 without
-- one), an actual price of 0 set to it, the commission by the customer's rule and edition, the
-- invoice fee when the customer needs one, the transfer fee from the user's transfer-fee rows in
-- use (when the user computes it), and the net income less the user's post price. A row whose
-- customer has no tb_customertable row keeps its values as sent.
-- strMsg: user ID, then nCount rows of PostNo, LoadTime, CompanyWeight, Destination, ActPrice,
-- CustomerName, Salesman, PostType, ModifiedFlag, Remarks, CompanyPrice, Dividends, TransferFee,
-- InvoiceFee, NetIncome, ReleaseTime, DeliverZone, each field followed by '[{'. An empty number
-- is 0 and an empty ReleaseTime NULL. A date is the program's DateTime text, or
-- 'MM/dd/yyyy HH:mm:ss' for a grid cell reloaded from the database (MySql.Data's
-- MySqlDateTime.ToString).
DROP PROCEDURE IF EXISTS pdrZTOandYTOAutoCompute;
DELIMITER $$
CREATE PROCEDURE pdrZTOandYTOAutoCompute(IN strMsg MEDIUMTEXT, IN nCount INT)
BEGIN
    DECLARE nPos INT DEFAULT 1;
    DECLARE nEnd INT;
    DECLARE i INT DEFAULT 0;
    DECLARE j INT;
    DECLARE strUserID VARCHAR(50);
    DECLARE strField VARCHAR(200);
    DECLARE strPostNo, strLoadTime, strWeight, strDestn, strActPrice, strCustomer, strSalesman,
        strPostType, strModified, strRemarks, strCompanyPrice, strDividends, strTransferFee,
        strInvoiceFee, strNetIncome, strReleaseTime, strZone VARCHAR(200);
    DECLARE nComputeTransferFee INT;
    DECLARE dInvoicePercent, dPostPrice DECIMAL(12,2);
    DECLARE nCustomer INT;
    DECLARE strPriceTable, strRules, strEdition, strInvoice, strPdrName VARCHAR(100);
    DECLARE dWeight, dStandard, dActPrice, dPara1, dPara2, dDividends, dInvoice, dTransfer DECIMAL(18,6);

    SET nEnd = LOCATE('[{', strMsg, nPos); SET strUserID = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
    SELECT MAX(ComputeTransferFee), MAX(InvoicePercent), MAX(PostPrice)
        INTO nComputeTransferFee, dInvoicePercent, dPostPrice FROM tb_user WHERE USERID = strUserID;
    WHILE i < nCount DO
        SET j = 0;
        WHILE j < 17 DO
            SET nEnd = LOCATE('[{', strMsg, nPos); SET strField = SUBSTRING(strMsg, nPos, nEnd - nPos); SET nPos = nEnd + 2;
            CASE j
                WHEN 0 THEN SET strPostNo = strField;
                WHEN 1 THEN SET strLoadTime = IF(strField LIKE '__/__/____ %', STR_TO_DATE(strField, '%m/%d/%Y %H:%i:%s'), strField);
                WHEN 2 THEN SET strWeight = IF(strField = '', '0', strField);
                WHEN 3 THEN SET strDestn = strField;
                WHEN 4 THEN SET strActPrice = IF(strField = '', '0', strField);
                WHEN 5 THEN SET strCustomer = strField;
                WHEN 6 THEN SET strSalesman = strField;
                WHEN 7 THEN SET strPostType = strField;
                WHEN 8 THEN SET strModified = IF(strField = '', '0', strField);
                WHEN 9 THEN SET strRemarks = strField;
                WHEN 10 THEN SET strCompanyPrice = IF(strField = '', '0', strField);
                WHEN 11 THEN SET strDividends = IF(strField = '', '0', strField);
                WHEN 12 THEN SET strTransferFee = IF(strField = '', '0', strField);
                WHEN 13 THEN SET strInvoiceFee = IF(strField = '', '0', strField);
                WHEN 14 THEN SET strNetIncome = IF(strField = '', '0', strField);
                WHEN 15 THEN SET strReleaseTime = NULLIF(IF(strField LIKE '__/__/____ %', STR_TO_DATE(strField, '%m/%d/%Y %H:%i:%s'), strField), '');
                ELSE SET strZone = strField;
            END CASE;
            SET j = j + 1;
        END WHILE;

        SELECT COUNT(*), MAX(PriceTableName), MAX(DividendsRulesName), MAX(DividendsRulesEdition), MAX(InvoiceNeed)
            INTO nCustomer, strPriceTable, strRules, strEdition, strInvoice
            FROM tb_customertable WHERE UserID = strUserID AND CustomerName = strCustomer;
        IF nCustomer > 0 THEN
            SET dWeight = strWeight;
            -- 正价: the procedure bound to the price table, called by its name
            SET strPdrName = (SELECT PdrName FROM tb_pricepdrrelation WHERE UserID = strUserID AND PriceTableName = strPriceTable);
            SET dStandard = 0;
            IF strPdrName IS NOT NULL THEN
                SET @strAutoUserID = strUserID, @strAutoPriceTable = strPriceTable, @strAutoDestn = strDestn,
                    @dAutoWeight = dWeight, @dAutoFee = NULL;
                SET @strAutoSql = CONCAT('CALL `', REPLACE(strPdrName, '`', '``'), '`(?, ?, ?, ?, @dAutoFee)');
                PREPARE stmtAutoPrice FROM @strAutoSql;
                EXECUTE stmtAutoPrice USING @strAutoUserID, @strAutoPriceTable, @strAutoDestn, @dAutoWeight;
                DEALLOCATE PREPARE stmtAutoPrice;
                SET dStandard = IFNULL(@dAutoFee, 0);
            END IF;
            SET dActPrice = strActPrice;
            IF dActPrice = 0 THEN
                SET dActPrice = dStandard;
            END IF;
            -- 提成
            SELECT IFNULL(MAX(Para1), 0), IFNULL(MAX(Para2), 0) INTO dPara1, dPara2 FROM tb_dividendsrulestable
                WHERE UserID = strUserID AND DividendsRulesName = strRules AND DividendsRulesEdition = strEdition;
            SET dDividends = CASE strRules
                WHEN '单件定额' THEN dPara1
                WHEN '单件百分比' THEN dActPrice * dPara1 / 100
                WHEN '双百分比' THEN IF(dActPrice >= dStandard, dActPrice * dPara2 / 100, dActPrice * dPara1 / 100)
                ELSE 0 END;
            -- 发票
            SET dInvoice = IF(strInvoice = '是', dActPrice * dInvoicePercent / 100, 0);
            -- 中转费
            SET dTransfer = 0;
            IF nComputeTransferFee <> 0 THEN
                SET dTransfer = IFNULL((SELECT CASE
                        WHEN dWeight > 0 AND dWeight <= FirstWeightStandard / 2 THEN FirstHalfWeight
                        WHEN dWeight > FirstWeightStandard / 2 AND dWeight <= FirstWeightStandard + FreeWeight THEN FirstWeight
                        ELSE FirstWeight + FLOOR(dWeight - FirstWeightStandard) * WholeWeight
                            + CASE WHEN dWeight - FLOOR(dWeight) > 0.5 THEN WholeWeight
                                   WHEN dWeight - FLOOR(dWeight) > 0 THEN HalfWeight ELSE 0 END
                        END
                    FROM tb_transferfeetable WHERE UserID = strUserID AND IsUsing = '1' AND Destination = strDestn
                    ORDER BY SeqNo LIMIT 1), 0);
            END IF;
            SET strCompanyPrice = ROUND(dStandard, 2);
            SET strActPrice = ROUND(dActPrice, 2);
            SET strDividends = ROUND(dDividends, 2);
            SET strInvoiceFee = ROUND(dInvoice, 2);
            SET strTransferFee = ROUND(dTransfer, 2);
            SET strNetIncome = ROUND(dActPrice - dDividends - dTransfer - dInvoice - dPostPrice, 2);
        END IF;
        INSERT INTO tb_temp (UserID, PostNo, LoadTime, CompanyWeight, Destination, DeliverZone, ActPrice,
            CustomerName, Salesman, PostType, CompanyPrice, Dividends, ReleaseTime, TransferFee, InvoiceFee,
            NetIncome, ModifiedFlag, Remarks)
        VALUES (strUserID, strPostNo, strLoadTime, strWeight, strDestn, strZone, strActPrice,
            strCustomer, strSalesman, strPostType, strCompanyPrice, strDividends, strReleaseTime, strTransferFee,
            strInvoiceFee, strNetIncome, strModified, strRemarks);
        SET i = i + 1;
    END WHILE;
END$$
DELIMITER ;
