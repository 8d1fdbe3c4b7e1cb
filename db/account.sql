-- The account loaded on a new database (run once, by the mysql client, after schema.sql).
-- Sign in with user ID demo, password demo123.

SET NAMES utf8mb4;

-- The user: a 圆通 depot that computes transfer fees and pays per saved waybill (计件).
INSERT INTO tb_user (USERID, Password, UserName, Authority, ExpressCompany, ZoneName, UserType,
    ComputeTransferFee, PostTop, InvoicePercent, PostPrice, RemaindPostCount)
VALUES ('demo', 'demo123', '演示网点', 1, '圆通', '演示网点', '计件', 1, 100000, 6.00, 0.50, 1000);

-- The 31 built-in destinations (Cls_Common.strProvinceAry, in its order, SeqNo 1-31), in use,
-- in one transfer-fee table and in the price table 标准价格表. Fees and prices rise with
-- distance: 江浙沪皖 < 华北/华中/华南 < 东北/西南/西北近 < 内蒙古/海南/宁甘青 < 新疆/西藏.
INSERT INTO tb_transferfeetable (UserID, TransferFeeName, SeqNo, Destination, FirstWeightStandard, FreeWeight,
    FirstHalfWeight, FirstWeight, HalfWeight, WholeWeight, StartDate, IsUsing) VALUES
    ('demo', '标准中转费表',  1, '辽宁', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表',  2, '吉林', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表',  3, '黑龙江', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表',  4, '北京', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表',  5, '天津', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表',  6, '河北', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表',  7, '江苏', 1.00, 0.20, 2.50, 3.50, 0.50, 1.00, NOW(), '1'),
    ('demo', '标准中转费表',  8, '浙江', 1.00, 0.20, 2.50, 3.50, 0.50, 1.00, NOW(), '1'),
    ('demo', '标准中转费表',  9, '上海', 1.00, 0.20, 2.50, 3.50, 0.50, 1.00, NOW(), '1'),
    ('demo', '标准中转费表', 10, '安徽', 1.00, 0.20, 2.50, 3.50, 0.50, 1.00, NOW(), '1'),
    ('demo', '标准中转费表', 11, '山东', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表', 12, '广东', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表', 13, '河南', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表', 14, '陕西', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表', 15, '山西', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表', 16, '湖北', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表', 17, '湖南', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表', 18, '广西', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表', 19, '福建', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表', 20, '江西', 1.00, 0.20, 3.00, 4.50, 1.00, 2.00, NOW(), '1'),
    ('demo', '标准中转费表', 21, '内蒙古', 1.00, 0.20, 4.00, 7.00, 2.50, 4.50, NOW(), '1'),
    ('demo', '标准中转费表', 22, '四川', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表', 23, '重庆', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表', 24, '贵州', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表', 25, '云南', 1.00, 0.20, 3.50, 5.50, 1.50, 3.00, NOW(), '1'),
    ('demo', '标准中转费表', 26, '海南', 1.00, 0.20, 4.00, 7.00, 2.50, 4.50, NOW(), '1'),
    ('demo', '标准中转费表', 27, '宁夏', 1.00, 0.20, 4.00, 7.00, 2.50, 4.50, NOW(), '1'),
    ('demo', '标准中转费表', 28, '甘肃', 1.00, 0.20, 4.00, 7.00, 2.50, 4.50, NOW(), '1'),
    ('demo', '标准中转费表', 29, '青海', 1.00, 0.20, 4.00, 7.00, 2.50, 4.50, NOW(), '1'),
    ('demo', '标准中转费表', 30, '新疆', 1.00, 0.20, 5.00, 9.00, 4.00, 8.00, NOW(), '1'),
    ('demo', '标准中转费表', 31, '西藏', 1.00, 0.20, 5.00, 9.00, 4.00, 8.00, NOW(), '1');

INSERT INTO tb_pricetable (UserID, PriceTableName, SeqNo, Destination, FirstWeightStandard,
    FirstHalfWeight, FirstWholeWeight, OtherHalfWeight, OtherWholeWeight, StartDate) VALUES
    ('demo', '标准价格表',  1, '辽宁', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表',  2, '吉林', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表',  3, '黑龙江', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表',  4, '北京', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表',  5, '天津', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表',  6, '河北', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表',  7, '江苏', 1.00, 5.00, 8.00, 2.00, 3.00, NOW()),
    ('demo', '标准价格表',  8, '浙江', 1.00, 5.00, 8.00, 2.00, 3.00, NOW()),
    ('demo', '标准价格表',  9, '上海', 1.00, 5.00, 8.00, 2.00, 3.00, NOW()),
    ('demo', '标准价格表', 10, '安徽', 1.00, 5.00, 8.00, 2.00, 3.00, NOW()),
    ('demo', '标准价格表', 11, '山东', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表', 12, '广东', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表', 13, '河南', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表', 14, '陕西', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表', 15, '山西', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表', 16, '湖北', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表', 17, '湖南', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表', 18, '广西', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表', 19, '福建', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表', 20, '江西', 1.00, 6.00, 10.00, 3.00, 5.00, NOW()),
    ('demo', '标准价格表', 21, '内蒙古', 1.00, 8.00, 15.00, 5.00, 9.00, NOW()),
    ('demo', '标准价格表', 22, '四川', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表', 23, '重庆', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表', 24, '贵州', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表', 25, '云南', 1.00, 7.00, 12.00, 4.00, 7.00, NOW()),
    ('demo', '标准价格表', 26, '海南', 1.00, 8.00, 15.00, 5.00, 9.00, NOW()),
    ('demo', '标准价格表', 27, '宁夏', 1.00, 8.00, 15.00, 5.00, 9.00, NOW()),
    ('demo', '标准价格表', 28, '甘肃', 1.00, 8.00, 15.00, 5.00, 9.00, NOW()),
    ('demo', '标准价格表', 29, '青海', 1.00, 8.00, 15.00, 5.00, 9.00, NOW()),
    ('demo', '标准价格表', 30, '新疆', 1.00, 10.00, 20.00, 8.00, 15.00, NOW()),
    ('demo', '标准价格表', 31, '西藏', 1.00, 10.00, 20.00, 8.00, 15.00, NOW());

-- 标准价格表 is priced by the plain pricing procedure.
INSERT INTO tb_pricepdrrelation (UserID, PriceTableName, PdrName)
VALUES ('demo', '标准价格表', 'pdrComputeStandardPrice');

-- The four commission rules that Frm_DataInput.TotalCompute_After20140910 knows, one edition each:
-- 单件定额 1 yuan a waybill; 单件百分比 10 % of the actual price;
-- 双百分比 5 % below the standard price, 15 % at or above it; 底价无提成 nothing.
INSERT INTO tb_dividendsrulestable (UserID, DividendsRulesName, DividendsRulesEdition, Para1, Para2) VALUES
    ('demo', '单件定额',   '1',  1.00,  0.00),
    ('demo', '单件百分比', '1', 10.00,  0.00),
    ('demo', '双百分比',   '1',  5.00, 15.00),
    ('demo', '底价无提成', '1',  0.00,  0.00);

-- One salesman.
INSERT INTO tb_salesmantable (UserID, SalesmanName, SeqNo) VALUES ('demo', '张三', 1);
