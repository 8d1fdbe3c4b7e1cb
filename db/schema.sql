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
