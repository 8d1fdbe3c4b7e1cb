-- PostAccountManagement database tables, MariaDB.
-- The server runs with lower_case_table_names=1, so every table is written once, in lower case
-- (src/ spells some of them TB_PostItem, TB_USER, ...).
-- Every row belongs to one user (UserID = TB_USER.USERID), except tb_advertisement.
-- Stored procedures (pdr...) live in other files of db/.

SET NAMES utf8mb4;

-- 登录 (Frm_Login) reads the session from it; 发件信息录入 (Frm_DataInput, save) reads and
-- debits RemaindPostCount.
CREATE TABLE IF NOT EXISTS tb_user (
    USERID             VARCHAR(50)   NOT NULL,
    Password           VARCHAR(100)  NOT NULL DEFAULT '',
    UserName           VARCHAR(100)  NOT NULL DEFAULT '',
    Authority          INT           NOT NULL DEFAULT 1,          -- 2 = 一般员工 (profit columns hidden)
    ExpressCompany     VARCHAR(20)   NOT NULL DEFAULT '',         -- 圆通 / 中通 / 韵达 / 申通 / ...
    ZoneName           VARCHAR(100)  NOT NULL DEFAULT '',
    UserType           VARCHAR(20)   NOT NULL DEFAULT '',         -- 计件: saves debit RemaindPostCount
    ComputeTransferFee INT           NOT NULL DEFAULT 0,          -- 0 = transfer fees not computed
    PostTop            INT           NOT NULL DEFAULT 0,          -- most waybills kept in tb_postitem
    InvoicePercent     DECIMAL(12,2) NOT NULL DEFAULT 0,          -- invoice fee, percent of actual price
    PostPrice          DECIMAL(12,2) NOT NULL DEFAULT 0,          -- cost per waybill, taken off net income
    RemaindPostCount   INT           NOT NULL DEFAULT 0,
    PRIMARY KEY (USERID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Saved waybills. 发件信息录入 (Frm_DataInput: query, delete, import limit), 账务统计 (Frm_Account:
-- query, totals, export, delete via pdrDeletePost), 中转费打印 (Frm_TransferFeePrint); written by
-- pdrSaveAfterZTOYTOAutoCompute.
CREATE TABLE IF NOT EXISTS tb_postitem (
    UserID        VARCHAR(50)   NOT NULL,
    PostNo        VARCHAR(30)   NOT NULL,
    LoadTime      DATETIME      NOT NULL,                         -- 发件时间
    CompanyWeight DECIMAL(12,2) NOT NULL DEFAULT 0,               -- 重量
    Destination   VARCHAR(50)   DEFAULT '',                       -- 目的地 (a TB_TransferFeeTable destination)
    DeliverZone   VARCHAR(100)  DEFAULT '',                       -- 派件网点 / 目的城市 from the carrier's sheet
    ActPrice      DECIMAL(12,2) NOT NULL DEFAULT 0,               -- 实收价
    CustomerName  VARCHAR(100)  DEFAULT '',
    Salesman      VARCHAR(50)   DEFAULT '',
    PostType      VARCHAR(20)   DEFAULT '',                       -- 面单类型 (正付 ...)
    CompanyPrice  DECIMAL(12,2) NOT NULL DEFAULT 0,               -- 正价 (standard price)
    Dividends     DECIMAL(12,2) NOT NULL DEFAULT 0,               -- 提成
    TransferFee   DECIMAL(12,2) NOT NULL DEFAULT 0,               -- 中转费
    InvoiceFee    DECIMAL(12,2) NOT NULL DEFAULT 0,               -- 发票费用
    NetIncome     DECIMAL(12,2) NOT NULL DEFAULT 0,               -- 毛利润 / 净利润
    ModifiedFlag  INT           NOT NULL DEFAULT 0,               -- 1 = not yet edited (grid columnRemainRowsNum)
    ReleaseTime   DATETIME      NULL,                             -- 面单发放时间 (from TB_PostRelease)
    Remarks       VARCHAR(200)  DEFAULT '',
    PRIMARY KEY (UserID, PostNo),
    KEY idx_postitem_loadtime (UserID, LoadTime)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Work rows of one import: written by pdrZTOandYTOFitCustomerAndDestn /
-- pdrSTOandOtherExpressFitCustomer / pdrZTOandYTOAutoCompute, read back into the grid and
-- emptied by 发件信息录入 (Frm_DataInput.CompleteWork). Columns in the order CompleteWork selects
-- them; it reads them by name. No key on PostNo: a sheet may repeat a number.
CREATE TABLE IF NOT EXISTS tb_temp (
    UserID        VARCHAR(50)   NOT NULL,
    PostNo        VARCHAR(30)   NOT NULL,
    LoadTime      DATETIME      NOT NULL,
    CompanyWeight DECIMAL(12,2) NOT NULL DEFAULT 0,
    Destination   VARCHAR(50)   DEFAULT '',
    DeliverZone   VARCHAR(100)  DEFAULT '',
    ActPrice      DECIMAL(12,2) NOT NULL DEFAULT 0,
    CustomerName  VARCHAR(100)  DEFAULT '',
    Salesman      VARCHAR(50)   DEFAULT '',
    PostType      VARCHAR(20)   DEFAULT '',
    CompanyPrice  DECIMAL(12,2) NOT NULL DEFAULT 0,
    Dividends     DECIMAL(12,2) NOT NULL DEFAULT 0,
    ReleaseTime   DATETIME      NULL,
    TransferFee   DECIMAL(12,2) NOT NULL DEFAULT 0,
    InvoiceFee    DECIMAL(12,2) NOT NULL DEFAULT 0,
    NetIncome     DECIMAL(12,2) NOT NULL DEFAULT 0,
    ModifiedFlag  INT           NOT NULL DEFAULT 1,
    Remarks       VARCHAR(200)  DEFAULT '',
    KEY idx_temp_user (UserID, PostNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Customers. 客户管理 (Frm_Customer: list/add/change/delete), 发件信息录入 (Frm_DataInput: lists,
-- TotalCompute_After20140910, 圆通/中通 sheet customers), 账务统计, 面单登记 (Frm_PostRegist),
-- Frm_FitYDCustomer; Cls_Common.DeletePriceTable checks PriceTableName here.
CREATE TABLE IF NOT EXISTS tb_customertable (
    UserID                VARCHAR(50)  NOT NULL,
    CustomerName          VARCHAR(100) NOT NULL,
    SeqNo                 INT          NOT NULL DEFAULT 0,
    ContactMan1           VARCHAR(50)  DEFAULT '',
    ContactMan2           VARCHAR(50)  DEFAULT '',
    PriceTableName        VARCHAR(100) DEFAULT '',
    DividendsRulesName    VARCHAR(50)  DEFAULT '',
    DividendsRulesEdition VARCHAR(50)  DEFAULT '',
    SalesmanName          VARCHAR(50)  DEFAULT '',
    InvoiceNeed           VARCHAR(10)  DEFAULT '否',              -- 是 / 否
    StartDate             DATETIME     NULL,
    ZhiKeNameYTO          VARCHAR(100) DEFAULT '',                -- 表格中客户名称 (圆通/中通 sheet name)
    PRIMARY KEY (UserID, CustomerName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Salesmen. Lists in 发件信息录入, 账务统计, 客户管理, 面单登记, Frm_FitYDCustomer.
CREATE TABLE IF NOT EXISTS tb_salesmantable (
    UserID       VARCHAR(50) NOT NULL,
    SalesmanName VARCHAR(50) NOT NULL,
    SeqNo        INT         NOT NULL DEFAULT 0,
    PRIMARY KEY (UserID, SalesmanName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Commission rules (提成规则) and their editions. 客户管理 (Frm_Customer: rule and edition lists),
-- 发件信息录入 (Frm_DataInput.TotalCompute_After20140910: Para1, Para2).
-- 单件定额: Para1 yuan per waybill; 单件百分比: Para1 % of the actual price;
-- 双百分比: Para2 % when actual >= standard price, else Para1 %; 底价无提成: none.
CREATE TABLE IF NOT EXISTS tb_dividendsrulestable (
    UserID                VARCHAR(50)   NOT NULL,
    DividendsRulesName    VARCHAR(50)   NOT NULL,
    DividendsRulesEdition VARCHAR(50)   NOT NULL,
    Para1                 DECIMAL(12,2) NOT NULL DEFAULT 0,
    Para2                 DECIMAL(12,2) NOT NULL DEFAULT 0,
    PRIMARY KEY (UserID, DividendsRulesName, DividendsRulesEdition)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Transfer-fee tables, one row per destination; the rows with IsUsing='1' give the user's
-- destinations. 登录 (Frm_Login: dsetTransferFee, dicDestnSeqNo), destination lists in
-- 发件信息录入 / 账务统计 / 自定义价格表 (Frm_StepPriceTable), 新增目的地 (Frm_AddDestination:
-- add, query, delete). SeqNo 1-31 are the built-in provinces, custom destinations follow.
CREATE TABLE IF NOT EXISTS tb_transferfeetable (
    UserID              VARCHAR(50)   NOT NULL,
    TransferFeeName     VARCHAR(100)  NOT NULL,                   -- 中转费表名称
    SeqNo               INT           NOT NULL DEFAULT 0,
    Destination         VARCHAR(50)   NOT NULL,
    FirstWeightStandard DECIMAL(12,2) NOT NULL DEFAULT 1,         -- 首重标准 (kg)
    FreeWeight          DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 首重附加重量 (kg)
    FirstHalfWeight     DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 半首重 (yuan)
    FirstWeight         DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 整首重
    HalfWeight          DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 半续重
    WholeWeight         DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 整续重
    StartDate           DATETIME      NULL,
    IsUsing             CHAR(1)       NOT NULL DEFAULT '1',       -- '1' = in use
    PRIMARY KEY (UserID, TransferFeeName, Destination),
    KEY idx_transferfee_seq (UserID, IsUsing, SeqNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Plain price tables (e.g. 标准价格表), one row per destination. 新增目的地 (Frm_AddDestination),
-- Cls_Common.IsExistPriceName; priced by the procedure named in tb_pricepdrrelation.
CREATE TABLE IF NOT EXISTS tb_pricetable (
    UserID              VARCHAR(50)   NOT NULL,
    PriceTableName      VARCHAR(100)  NOT NULL,
    SeqNo               INT           NOT NULL DEFAULT 0,
    Destination         VARCHAR(50)   NOT NULL,
    FirstWeightStandard DECIMAL(12,2) NOT NULL DEFAULT 1,         -- 首重标准 (kg)
    FirstHalfWeight     DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 半首重 (yuan)
    FirstWholeWeight    DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 整首重
    OtherHalfWeight     DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 半续重
    OtherWholeWeight    DECIMAL(12,2) NOT NULL DEFAULT 0,         -- 整续重
    StartDate           DATETIME      NULL,
    PRIMARY KEY (UserID, PriceTableName, Destination)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Stepped price tables, one row per destination and weight band. 自定义价格表 (Frm_StepPriceTable:
-- list, show, delete via Cls_Common.DeletePriceTable; saved by pdrSaveStepPriceTable),
-- 新增目的地 (delete), Cls_Common.IsExistPriceName.
CREATE TABLE IF NOT EXISTS tb_steppricetable (
    UserID         VARCHAR(50)   NOT NULL,
    PriceTableName VARCHAR(100)  NOT NULL,
    SeqNo          INT           NOT NULL DEFAULT 0,              -- the destination's SeqNo
    Destination    VARCHAR(50)   NOT NULL,
    WeightNo       INT           NOT NULL,                        -- band order, from 21
    PriceType      VARCHAR(10)   NOT NULL DEFAULT '',             -- 定价 / 递增 / 特殊
    WeightFrom     DECIMAL(12,2) NOT NULL DEFAULT 0,
    WeightTo       DECIMAL(12,2) NOT NULL DEFAULT 0,              -- 9999.99 = open-ended
    StepWeight     DECIMAL(12,2) NOT NULL DEFAULT 0,
    PriceFee       DECIMAL(12,2) NOT NULL DEFAULT 0,
    StartDate      DATETIME      NULL,
    PRIMARY KEY (UserID, PriceTableName, Destination, WeightNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Price table name -> the procedure that prices it. 客户管理 (Frm_Customer: price table list),
-- 发件信息录入 (Frm_DataInput.TotalCompute_After20140910), Cls_Common.IsExistPriceName /
-- DeletePriceTable.
CREATE TABLE IF NOT EXISTS tb_pricepdrrelation (
    UserID         VARCHAR(50)  NOT NULL,
    PriceTableName VARCHAR(100) NOT NULL,
    PdrName        VARCHAR(64)  NOT NULL,
    PRIMARY KEY (UserID, PriceTableName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Operation log, one row per logged action. Every screen writes it; 登录 (Frm_Login) reads
-- MAX(LogInNo) for the new sign-in number.
CREATE TABLE IF NOT EXISTS tb_operatinglog (
    UserID     VARCHAR(50) NOT NULL,
    LogInNo    INT         NOT NULL DEFAULT 0,
    OptTime    DATETIME    NOT NULL,
    OptForm    VARCHAR(50) NOT NULL DEFAULT '',                   -- screen name
    OptContent TEXT,
    LogID      BIGINT      NOT NULL AUTO_INCREMENT,
    PRIMARY KEY (LogID),
    KEY idx_operatinglog_user (UserID, LogInNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Registered boxes of waybill numbers. 面单登记 (Frm_PostRegist) inserts a row, then
-- pdrRegistPost writes tb_postrelease.
CREATE TABLE IF NOT EXISTS tb_postmanagement (
    UserID     VARCHAR(50)   NOT NULL,
    SeqNo      INT           NOT NULL,
    PostFrom   VARCHAR(30)   NOT NULL,
    PostTo     VARCHAR(30)   NOT NULL,
    RegistDate DATETIME      NOT NULL,
    PostCount  INT           NOT NULL DEFAULT 0,
    ToCustomer VARCHAR(100)  DEFAULT '',
    ToSalesman VARCHAR(50)   DEFAULT '',
    UsePercent DECIMAL(12,2) NOT NULL DEFAULT 0,
    UseCount   INT           NOT NULL DEFAULT 0,
    UnusePost  TEXT,                                              -- the box's unused numbers
    Remarks    VARCHAR(200)  DEFAULT '',
    PRIMARY KEY (UserID, SeqNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- One row per registered waybill number (SeqNo = the tb_postmanagement box). Written by
-- pdrRegistPost; 发件信息录入 (Frm_DataInput.btn_Add_Click) reads the latest row of a number.
CREATE TABLE IF NOT EXISTS tb_postrelease (
    UserID       VARCHAR(50)  NOT NULL,
    PostNo       VARCHAR(30)  NOT NULL,
    SeqNo        INT          NOT NULL,
    ReleaseTime  DATETIME     NOT NULL,
    CustomerName VARCHAR(100) DEFAULT '',
    Salesman     VARCHAR(50)  DEFAULT '',
    PRIMARY KEY (UserID, PostNo, SeqNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Prepaid waybill count history of 计件 users. 发件信息录入 (Frm_DataInput save) writes a row each
-- time a save debits TB_USER.RemaindPostCount.
CREATE TABLE IF NOT EXISTS tb_consumehistory (
    UserID          VARCHAR(50) NOT NULL,
    SeqNo           INT         NOT NULL,
    BeforePostCount INT         NOT NULL DEFAULT 0,
    AfterPostCount  INT         NOT NULL DEFAULT 0,
    LoadCount       INT         NOT NULL DEFAULT 0,
    LoadPostNo      MEDIUMTEXT,                                   -- the counted numbers of all batches
    OperateDate     DATETIME    NOT NULL,
    PRIMARY KEY (UserID, SeqNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Advertisements, shared by all users. 淘宝精品推荐 (Frm_Advertisement): slots 1-6 show Name and
-- Pic, a click opens Link and counts VisitCount (the row is found by Name).
CREATE TABLE IF NOT EXISTS tb_advertisement (
    Name       VARCHAR(100) NOT NULL,
    Position   INT          NOT NULL DEFAULT 0,                   -- 广告位 1-6
    Pic        LONGBLOB     NOT NULL,                             -- image bytes (a NULL picture stops the screen's load)
    Link       VARCHAR(500) NOT NULL DEFAULT '',
    VisitCount INT          NOT NULL DEFAULT 0,
    PRIMARY KEY (Name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The cities of each province (Cls_Common.strCityAry, in strProvinceAry's order). When an imported
-- sheet's destination text names no destination, pdrZTOandYTOFitCustomerAndDestn takes the province
-- of a city that the text names (韵达's 目的城市: 深圳市 → 广东).
CREATE TABLE IF NOT EXISTS tb_city (
    City     VARCHAR(50) NOT NULL,
    Province VARCHAR(50) NOT NULL,
    PRIMARY KEY (City)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT INTO tb_city (City, Province) VALUES
    ('沈阳', '辽宁'), ('大连', '辽宁'), ('鞍山', '辽宁'), ('阜新', '辽宁'), ('铁岭', '辽宁'), ('抚顺', '辽宁'), ('本溪', '辽宁'), ('辽阳', '辽宁'), ('朝阳', '辽宁'), ('丹东', '辽宁'), ('营口', '辽宁'), ('盘锦', '辽宁'), ('锦州', '辽宁'), ('葫芦岛', '辽宁'),
    ('长春', '吉林'), ('吉林', '吉林'), ('白城', '吉林'), ('松原', '吉林'), ('四平', '吉林'), ('辽源', '吉林'), ('通化', '吉林'), ('白山', '吉林'),
    ('哈尔滨', '黑龙江'), ('齐齐哈尔', '黑龙江'), ('黑河', '黑龙江'), ('大庆', '黑龙江'), ('伊春', '黑龙江'), ('鹤岗', '黑龙江'), ('佳木斯', '黑龙江'), ('双鸭山', '黑龙江'), ('七台河', '黑龙江'), ('鸡西', '黑龙江'), ('牡丹江', '黑龙江'), ('绥化', '黑龙江'),
    ('北京', '北京'),
    ('天津', '天津'),
    ('石家庄', '河北'), ('邯郸', '河北'), ('唐山', '河北'), ('保定', '河北'), ('秦皇岛', '河北'), ('邢台', '河北'), ('张家口', '河北'), ('承德', '河北'), ('沧州', '河北'), ('廊坊', '河北'), ('衡水', '河北'),
    ('南京', '江苏'), ('徐州', '江苏'), ('连云港', '江苏'), ('宿迁', '江苏'), ('淮安', '江苏'), ('盐城', '江苏'), ('扬州', '江苏'), ('泰州', '江苏'), ('南通', '江苏'), ('镇江', '江苏'), ('常州', '江苏'), ('无锡', '江苏'), ('苏州', '江苏'),
    ('杭州', '浙江'), ('宁波', '浙江'), ('湖州', '浙江'), ('嘉兴', '浙江'), ('舟山', '浙江'), ('绍兴', '浙江'), ('衢州', '浙江'), ('金华', '浙江'), ('台州', '浙江'), ('温州', '浙江'), ('丽水', '浙江'),
    ('上海', '上海'),
    ('合肥', '安徽'), ('宿州', '安徽'), ('淮北', '安徽'), ('阜阳', '安徽'), ('蚌埠', '安徽'), ('淮南', '安徽'), ('滁州', '安徽'), ('马鞍山', '安徽'), ('芜湖', '安徽'), ('铜陵', '安徽'), ('安庆', '安徽'), ('黄山', '安徽'), ('六安', '安徽'), ('池州', '安徽'), ('宣城', '安徽'), ('亳州', '安徽'),
    ('济南', '山东'), ('青岛', '山东'), ('聊城', '山东'), ('德州', '山东'), ('东营', '山东'), ('淄博', '山东'), ('潍坊', '山东'), ('烟台', '山东'), ('威海', '山东'), ('日照', '山东'), ('临沂', '山东'), ('枣庄', '山东'), ('济宁', '山东'), ('泰安', '山东'), ('莱芜', '山东'), ('滨州', '山东'), ('菏泽', '山东'),
    ('广州', '广东'), ('深圳', '广东'), ('清远', '广东'), ('韶关', '广东'), ('河源', '广东'), ('梅州', '广东'), ('潮州', '广东'), ('汕头', '广东'), ('揭阳', '广东'), ('汕尾', '广东'), ('惠州', '广东'), ('东莞', '广东'), ('珠海', '广东'), ('中山', '广东'), ('江门', '广东'), ('佛山', '广东'), ('肇庆', '广东'), ('云浮', '广东'), ('阳江', '广东'), ('茂名', '广东'), ('湛江', '广东'),
    ('郑州', '河南'), ('开封', '河南'), ('洛阳', '河南'), ('平顶山', '河南'), ('安阳', '河南'), ('鹤壁', '河南'), ('新乡', '河南'), ('焦作', '河南'), ('濮阳', '河南'), ('许昌', '河南'), ('漯河', '河南'), ('三门峡', '河南'), ('南阳', '河南'), ('商丘', '河南'), ('周口', '河南'), ('驻马店', '河南'), ('信阳', '河南'), ('济源', '河南'), ('巩义', '河南'), ('邓州', '河南'), ('永城', '河南'), ('汝州', '河南'),
    ('西安', '陕西'), ('延安', '陕西'), ('铜川', '陕西'), ('渭南', '陕西'), ('咸阳', '陕西'), ('宝鸡', '陕西'), ('汉中', '陕西'), ('榆林', '陕西'), ('商洛', '陕西'), ('安康', '陕西'),
    ('太原', '山西'), ('大同', '山西'), ('朔州', '山西'), ('阳泉', '山西'), ('长治', '山西'), ('晋城', '山西'), ('忻州', '山西'), ('吕梁', '山西'), ('晋中', '山西'), ('临汾', '山西'), ('运城', '山西'),
    ('武汉', '湖北'), ('十堰', '湖北'), ('襄樊', '湖北'), ('荆门', '湖北'), ('孝感', '湖北'), ('黄冈', '湖北'), ('鄂州', '湖北'), ('黄石', '湖北'), ('咸宁', '湖北'), ('荆州', '湖北'), ('宜昌', '湖北'), ('随州', '湖北'), ('仙桃', '湖北'), ('天门', '湖北'), ('潜江', '湖北'),
    ('长沙', '湖南'), ('衡阳', '湖南'), ('张家界', '湖南'), ('常德', '湖南'), ('益阳', '湖南'), ('岳阳', '湖南'), ('株洲', '湖南'), ('湘潭', '湖南'), ('郴州', '湖南'), ('永州', '湖南'), ('邵阳', '湖南'), ('怀化', '湖南'), ('娄底', '湖南'),
    ('南宁', '广西'), ('桂林', '广西'), ('柳州', '广西'), ('梧州', '广西'), ('贵港', '广西'), ('玉林', '广西'), ('钦州', '广西'), ('北海', '广西'), ('防城港', '广西'), ('崇左', '广西'), ('百色', '广西'), ('河池', '广西'), ('来宾', '广西'), ('贺州', '广西'),
    ('厦门', '福建'), ('福州', '福建'), ('南平', '福建'), ('三明', '福建'), ('莆田', '福建'), ('泉州', '福建'), ('漳州', '福建'), ('龙岩', '福建'), ('宁德', '福建'),
    ('南昌', '江西'), ('九江', '江西'), ('景德镇', '江西'), ('鹰潭', '江西'), ('新余', '江西'), ('萍乡', '江西'), ('赣州', '江西'), ('上饶', '江西'), ('抚州', '江西'), ('宜春', '江西'), ('吉安', '江西'),
    ('呼和浩特', '内蒙古'), ('包头', '内蒙古'), ('乌海', '内蒙古'), ('赤峰', '内蒙古'), ('呼伦贝尔', '内蒙古'), ('通辽', '内蒙古'), ('乌兰察布', '内蒙古'), ('鄂尔多斯', '内蒙古'), ('巴彦淖尔', '内蒙古'),
    ('成都', '四川'), ('广元', '四川'), ('绵阳', '四川'), ('德阳', '四川'), ('南充', '四川'), ('广安', '四川'), ('遂宁', '四川'), ('内江', '四川'), ('乐山', '四川'), ('自贡', '四川'), ('泸州', '四川'), ('宜宾', '四川'), ('攀枝花', '四川'), ('巴中', '四川'), ('达州', '四川'), ('资阳', '四川'), ('眉山', '四川'), ('雅安', '四川'),
    ('重庆', '重庆'),
    ('贵阳', '贵州'), ('六盘水', '贵州'), ('遵义', '贵州'), ('安顺', '贵州'), ('毕节', '贵州'), ('铜仁', '贵州'),
    ('昆明', '云南'), ('曲靖', '云南'), ('玉溪', '云南'), ('丽江', '云南'), ('昭通', '云南'), ('思茅', '云南'), ('临沧', '云南'), ('保山', '云南'),
    ('海口', '海南'), ('三亚', '海南'), ('文昌', '海南'), ('琼海', '海南'), ('万宁', '海南'), ('东方', '海南'), ('儋州', '海南'), ('五指山', '海南'),
    ('银川', '宁夏'), ('石嘴山', '宁夏'), ('吴忠', '宁夏'), ('中卫', '宁夏'), ('固原', '宁夏'), ('灵武', '宁夏'), ('青铜峡', '宁夏'),
    ('兰州', '甘肃'), ('嘉峪关', '甘肃'), ('金昌', '甘肃'), ('白银', '甘肃'), ('天水', '甘肃'), ('酒泉', '甘肃'), ('张掖', '甘肃'), ('武威', '甘肃'), ('庆阳', '甘肃'), ('平凉', '甘肃'), ('定西', '甘肃'), ('陇南', '甘肃'),
    ('西宁', '青海'), ('格尔木', '青海'), ('德令哈', '青海'),
    ('乌鲁木齐', '新疆'), ('克拉玛依', '新疆'), ('石河子', '新疆'), ('阿拉尔', '新疆'), ('图木舒克', '新疆'), ('五家渠', '新疆'), ('北屯', '新疆'), ('喀什', '新疆'), ('阿克苏', '新疆'), ('和田', '新疆'), ('吐鲁番', '新疆'), ('哈密', '新疆'), ('阿图什', '新疆'), ('博乐', '新疆'), ('昌吉', '新疆'), ('阜康', '新疆'), ('米泉', '新疆'), ('库尔勒', '新疆'), ('伊宁', '新疆'), ('奎屯', '新疆'), ('塔城', '新疆'), ('乌苏', '新疆'), ('阿勒泰', '新疆'),
    ('拉萨', '西藏'), ('日喀则', '西藏');
