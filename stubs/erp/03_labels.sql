-- Stand-in for the maker's ERP database: warehouses, routes, products and stock, bills with their detail rows,
-- label styles, and the views the label forms query as "v" (GetBarCodeMaster / GetBarCodeDetail).
DROP TABLE IF EXISTS label_bill_details, label_bills, stock, products, warehouses, routes, label_styles CASCADE;

-- Warehouses (stores) of each chain.
CREATE TABLE warehouses
(
    whid    int PRIMARY KEY,
    rentid  int NOT NULL,
    chainid int NOT NULL,
    name    text NOT NULL
);

-- Delivery routes of each chain.
CREATE TABLE routes
(
    id      int PRIMARY KEY,
    rentid  int NOT NULL,
    chainid int NOT NULL,
    name    text NOT NULL
);


-- Part archive of each rent. bznumber = pieces per package; barcode = basic barcode.
CREATE TABLE products
(
    prodid          int PRIMARY KEY,
    rentid          int NOT NULL,
    code            text NOT NULL,
    oldcode         text,
    name            text NOT NULL,
    spec            text,
    brand           text,
    origin          text,
    fitcar          text,
    drawingno       text,
    drawingnumbers_ text,
    factorycode     text,
    category        text,
    featurecodes    text,
    barcode         text NOT NULL,
    bznumber        int NOT NULL DEFAULT 1,
    supplier        text,
    supplierpy      text,
    price           numeric(12, 2) NOT NULL DEFAULT 0,
    isbatchcontrol  int NOT NULL DEFAULT 0,
    isstop          int NOT NULL DEFAULT 0
);

-- Stock of a product in a warehouse: shelf (stkid), quantity, re-print flag (set once its label was printed).
CREATE TABLE stock
(
    whprodid   serial PRIMARY KEY,
    rentid     int NOT NULL,
    chainid    int NOT NULL,
    whid       int NOT NULL REFERENCES warehouses (whid),
    prodid     int NOT NULL REFERENCES products (prodid),
    stkid      text,
    qty        numeric(12, 2) NOT NULL DEFAULT 0,
    isreplay   int NOT NULL DEFAULT 0,
    matchtime  timestamp,
    storeflag  int NOT NULL DEFAULT 1,
    supplyfrom text,
    UNIQUE (whid, prodid)
);

-- Bills of every code (typeid): dates, parties and amounts; PK bills name the assembled product.
CREATE TABLE label_bills
(
    id             int PRIMARY KEY,
    rentid         int NOT NULL,
    chainid        int NOT NULL,
    typeid         text NOT NULL,
    docno          text NOT NULL,
    billdate       date NOT NULL,
    indate         date NOT NULL,
    vendor         text,
    vendorpy       text,
    relobj         text,
    refchain       text,
    refchainid     int,
    customer       text,
    custpy         text,
    payment        text,
    route          text,
    maker          text,
    status         text,
    consignee      text,
    amount         numeric(12, 2),
    assemblyprodid int REFERENCES products (prodid),
    assemblyqty    numeric(12, 2)
);

-- Detail rows: product, warehouse (inwhid: target of a move), quantities, labels printed so far (printnum),
-- batch, packages (SD) and the shelf of the source chain (refstkid, ST).
CREATE TABLE label_bill_details
(
    detailid  serial PRIMARY KEY,
    mid       int NOT NULL REFERENCES label_bills (id),
    prodid    int REFERENCES products (prodid),
    whid      int REFERENCES warehouses (whid),
    inwhid    int REFERENCES warehouses (whid),
    qty       numeric(12, 2) NOT NULL,
    realqty   numeric(12, 2),
    paperqty  numeric(12, 2),
    price     numeric(12, 2) NOT NULL DEFAULT 0,
    printnum  int NOT NULL DEFAULT 0,
    batchcode text,
    batchtime date,
    packages  int,
    refstkid  text
);

-- Label styles (templates) of a rent. typeno: 1 shelf/area labels, 2 part labels; billtype 'ALL' = shared
-- by every bill code of the typeno; state 1 = enabled; reports = template bytes.
CREATE TABLE label_styles
(
    id          serial PRIMARY KEY,
    rentid      int NOT NULL,
    chainid     int NOT NULL,
    userid      int NOT NULL,
    reportname  text NOT NULL,
    fullname    text NOT NULL DEFAULT '',
    typeno      int NOT NULL,
    billtype    text NOT NULL,
    columns     int NOT NULL DEFAULT 1,
    columnspace numeric(8, 2) NOT NULL DEFAULT 0,
    width       numeric(8, 2) NOT NULL DEFAULT 0,
    height      numeric(8, 2) NOT NULL DEFAULT 0,
    isdefault   int NOT NULL DEFAULT 0,
    sysflag     int NOT NULL DEFAULT 0,
    state       int NOT NULL DEFAULT 1,
    mac         text NOT NULL DEFAULT '',
    uuid        text NOT NULL DEFAULT '',
    reports     bytea NOT NULL,
    creatdate   timestamp NOT NULL DEFAULT now()
);

-- Pinyin order of the client's orderBy fragments (nlssort(col,'NLS_SORT=SCHINESE_PINYIN_M')): GBK orders the
-- common Chinese characters by pinyin.
CREATE OR REPLACE FUNCTION nlssort(anyelement, text) RETURNS bytea
    LANGUAGE sql IMMUTABLE AS $$ SELECT convert_to($1::text, 'GBK') $$;

-- Oracle's NUMBER, which the client's orderBy fragments cast to (cast(v.包装数 as number)).
DROP DOMAIN IF EXISTS number;
CREATE DOMAIN number AS numeric;

-- Bill lists ("v" of GetBarCodeMaster). Purchase, stock, sales and move bills:
CREATE VIEW bc_master_bill AS
SELECT b.id, b.docno AS 单号, b.billdate AS 单据日期, b.indate AS 入库日期, b.vendor AS 供应商名称,
       b.relobj AS 相关对象, b.refchain AS 来源连锁店, b.status AS 状态, b.maker AS 制单人,
       CASE WHEN b.typeid <> 'SM' THEN b.amount END AS 总金额, CASE WHEN b.typeid = 'SM' THEN b.amount END AS 移货总金额,
       CASE WHEN b.typeid = 'PO' THEN b.amount END AS 订货金额,
       b.vendorpy AS customerpycode, b.typeid, b.rentid, b.chainid
FROM label_bills b;

-- Kit assembly (PK): one row per bill with the assembled product, printable as it is.
CREATE VIEW bc_master_pk AS
SELECT b.id, b.docno AS 单号, b.billdate AS 单据日期, b.indate AS 入库日期, b.relobj AS 对象,
       p.code AS 配件编码, p.name AS 配件名称, s.stkid AS 仓位, p.barcode AS 基本条码,
       p.barcode || lpad(p.bznumber::text, 3, '0') AS 条形码, b.assemblyqty AS 数量, ceil(b.assemblyqty) AS 打印张数,
       b.id AS "detailId", 0 AS assemblymid, p.prodid, p.code AS prodcode, s.whid, s.stkid, b.typeid, b.rentid, b.chainid
FROM label_bills b
JOIN products p ON p.prodid = b.assemblyprodid
LEFT JOIN LATERAL (SELECT whid, stkid FROM stock WHERE prodid = p.prodid AND chainid = b.chainid ORDER BY whid LIMIT 1) s ON true;

-- Sales returns (ST, PST) and returns pending (TP).
CREATE VIEW bc_master_st AS
SELECT b.id, b.docno AS 单号, b.billdate AS 开单日期, b.indate AS 入库日期, b.customer AS 客户名称,
       b.payment AS 结算方式, b.route AS 线路, b.maker AS 建立人名称, b.status AS 状态, b.amount AS 总金额,
       b.custpy AS customerpycode, b.typeid, b.rentid, b.chainid
FROM label_bills b;

-- Delivery (SD).
CREATE VIEW bc_master_sd AS
SELECT b.id, b.docno AS 单号, b.billdate AS 创建日期, b.billdate AS 单据日期, b.status AS 状态,
       b.consignee AS 收货单位, b.relobj AS 对象, b.typeid, b.rentid, b.chainid
FROM label_bills b;

-- Label rows ("v" of GetBarCodeDetail) of a bill: 打印张数 = quantity / pieces per package, rounded up.
CREATE VIEW bc_detail_bill AS
SELECT d.detailid AS "detailId", p.code AS 配件编码, p.name AS 配件名称, p.spec AS 规格, p.brand AS 品牌,
       p.origin AS 产地, p.fitcar AS 适用车型, p.barcode AS 基本条码,
       p.barcode || lpad(p.bznumber::text, 3, '0') AS 条形码, s.stkid AS 仓位, w.name AS 仓库, d.qty AS 数量,
       p.bznumber AS 包装数, ceil(d.qty / greatest(p.bznumber, 1)) AS 打印张数, d.price AS 单价,
       d.qty * d.price AS 金额, b.vendor AS 供应商名称, p.supplier AS 配件资料供应商, d.printnum AS 已打印数,
       CASE WHEN d.printnum > 0 THEN '已打印' ELSE '未打印' END AS 状态, d.batchcode AS 批次条码,
       d.batchtime AS 批次时间, CASE WHEN b.typeid IN ('SM', 'SL') THEN d.qty END AS 入库数,
       si.stkid AS 移入仓位, CASE WHEN d.inwhid IS NOT NULL THEN s.stkid END AS 移出仓位,
       d.mid, p.prodid, p.code AS prodcode, d.whid, s.stkid, d.whid AS outwhid, d.inwhid, d.qty AS "printNumber", d.qty AS "printNumberBatch",
       d.qty AS lqty, d.qty, d.realqty, d.paperqty, p.bznumber, d.batchcode, d.detailid AS rowflagid,
       p.isbatchcontrol AS isbatchcontrol_, b.typeid, b.rentid, b.chainid
FROM label_bill_details d
JOIN label_bills b ON b.id = d.mid
JOIN products p ON p.prodid = d.prodid
LEFT JOIN warehouses w ON w.whid = d.whid
LEFT JOIN stock s ON s.whid = d.whid AND s.prodid = d.prodid
LEFT JOIN stock si ON si.whid = d.inwhid AND si.prodid = d.prodid;

-- Batch labels of purchase bills (PPYC).
CREATE VIEW bc_detail_ppyc AS
SELECT * FROM bc_detail_bill v WHERE v.batchcode IS NOT NULL;

-- Label rows of sales returns and returns pending (wid = warehouse the goods return to).
CREATE VIEW bc_detail_st AS
SELECT d.detailid AS "detailId", p.code AS 配件编码, p.name AS 配件名称, p.barcode AS 基本条码,
       p.barcode || lpad(p.bznumber::text, 3, '0') AS 条形码, s.stkid AS 仓位, w.name AS 仓库, d.qty AS 数量,
       p.bznumber AS 包装数, ceil(d.qty / greatest(p.bznumber, 1)) AS 打印张数, d.batchcode AS 批次码,
       p.supplier AS 配件资料供应商, d.refstkid AS 来源连锁货架位, d.printnum AS 已打印数,
       d.mid, p.prodid, p.code AS prodcode, d.whid AS wid, d.whid, s.stkid, p.bznumber, b.typeid, b.rentid, b.chainid
FROM label_bill_details d
JOIN label_bills b ON b.id = d.mid
JOIN products p ON p.prodid = d.prodid
LEFT JOIN warehouses w ON w.whid = d.whid
LEFT JOIN stock s ON s.whid = d.whid AND s.prodid = d.prodid;

-- Package labels of a delivery (件数 = packages of the line).
CREATE VIEW bc_detail_sd AS
SELECT d.detailid AS "detailId", b.docno AS 单号, b.consignee AS 收货单位, p.name AS 配件名称, d.qty AS 数量,
       d.packages AS 件数, ceil(d.packages) AS 打印张数, 1 AS packages, d.mid, p.prodid, p.code AS prodcode, b.typeid, b.rentid, b.chainid
FROM label_bill_details d
JOIN label_bills b ON b.id = d.mid
LEFT JOIN products p ON p.prodid = d.prodid;

-- Stock labels (KC): one row per product and warehouse.
CREATE VIEW bc_detail_kc AS
SELECT s.whprodid, p.code AS 配件编码, p.name AS 配件名称, p.spec AS 规格, p.brand AS 品牌, p.origin AS 产地,
       p.fitcar AS 适用车型, p.drawingno AS 图号, p.factorycode AS 厂家编码, p.category AS 类别, w.name AS 仓库,
       s.stkid AS 仓位, p.barcode AS 基本条码, p.barcode || lpad(p.bznumber::text, 3, '0') AS 条形码,
       s.qty AS 数量, p.bznumber AS 包装数, ceil(s.qty / greatest(p.bznumber, 1)) AS 打印张数, p.price AS 单价,
       s.qty * p.price AS 金额, p.supplier AS 供应商, s.supplyfrom AS 供货方, s.matchtime AS 匹配时间,
       CASE WHEN s.isreplay = 1 THEN '是' ELSE '否' END AS 已重打,
       s.whprodid AS rowflagid, p.prodid, p.code AS prodcode, s.whid, s.stkid, s.qty, s.qty AS "printNumber", s.qty AS "printNumberBatch",
       p.bznumber, p.isbatchcontrol AS isbatchcontrol_, p.oldcode, p.drawingnumbers_, p.featurecodes,
       p.supplierpy AS customerpycode, s.isreplay, p.isstop, s.storeflag, s.rentid, s.chainid
FROM stock s
JOIN products p ON p.prodid = s.prodid
JOIN warehouses w ON w.whid = s.whid;

-- Part archive labels (PA): every product of the rent in each of its chains.
CREATE VIEW bc_detail_pa AS
SELECT p.code AS 配件编码, p.name AS 配件名称, p.spec AS 规格, p.drawingno AS 图号, p.origin AS 产地,
       p.fitcar AS 适用车型, p.barcode AS 基本条码, p.barcode || lpad(p.bznumber::text, 3, '0') AS 条形码,
       p.bznumber AS 包装数, 1 AS 打印张数, p.prodid, p.code AS prodcode, p.rentid, c.chainid
FROM products p
JOIN chains c ON c.rentid = p.rentid;

-- Products as the print suggestions search them (ProductsAction.SearchProductsForPrint).
CREATE VIEW bc_print_products AS
SELECT p.prodid, p.rentid, p.code, p.name, p.supplier AS supplyname, p.origin AS addressname, p.drawingno,
       p.fitcar AS fitcarname, p.spec, p.brand, p.barcode
FROM products p;

INSERT INTO warehouses (whid, rentid, chainid, name) VALUES
    (1, 1, 101, '主仓库'),
    (2, 1, 101, '退货仓'),
    (3, 1, 102, '东城仓库'),
    (11, 2, 201, '华南总仓');

INSERT INTO routes (id, rentid, chainid, name) VALUES
    (1, 1, 101, '城东线'),
    (2, 1, 101, '城西线'),
    (3, 1, 102, '东城线'),
    (11, 2, 201, '广州线');

INSERT INTO products (prodid, rentid, code, oldcode, name, spec, brand, origin, fitcar, drawingno, drawingnumbers_,
                      factorycode, category, featurecodes, barcode, bznumber, supplier, supplierpy, price, isbatchcontrol)
VALUES
    (1, 1, 'BP-1001', 'BP1001', '刹车片（前）', '前轮', '博世', '德国', '大众朗逸', 'DWG-1001', 'DWG1001', 'BS-0986', '制动系统', 'ZD', '6901001', 4, '上海博世汽配', 'shbsqp', 120, 0),
    (2, 1, 'OF-2002', 'OF2002', '机油滤清器', '标准', '曼牌', '德国', '丰田卡罗拉', 'DWG-2002', 'DWG2002', 'MN-W68', '滤清器', 'LQ', '6902002', 10, '广州曼牌贸易', 'gzmpmy', 35, 0),
    (3, 1, 'SP-3003', 'SP3003', '火花塞', '铱金', 'NGK', '日本', '本田雅阁', 'DWG-3003', 'DWG3003', 'NGK-IL', '点火系统', 'DH', '6903003', 4, '东莞恩吉凯', 'dgnjk', 60, 1),
    (4, 1, 'AF-4004', 'AF4004', '空气滤清器', '标准', '马勒', '中国', '大众朗逸', 'DWG-4004', 'DWG4004', 'ML-LX', '滤清器', 'LQ', '6904004', 1, '上海博世汽配', 'shbsqp', 45, 0),
    (5, 1, 'WB-5005', 'WB5005', '雨刮片', '24寸', '博世', '中国', '丰田卡罗拉', 'DWG-5005', 'DWG5005', 'BS-AR24', '车身附件', 'YG', '6905005', 2, '广州曼牌贸易', 'gzmpmy', 80, 0),
    (6, 1, 'BT-6006', 'BT6006', '蓄电池', '60Ah', '瓦尔塔', '中国', '本田雅阁', 'DWG-6006', 'DWG6006', 'VT-60', '电气系统', 'DQ', '6906006', 1, '东莞恩吉凯', 'dgnjk', 420, 0),
    (51, 2, 'HN-0001', 'HN0001', '刹车盘', '前轮', '布雷博', '意大利', '大众帕萨特', 'DWG-H1', 'DWGH1', 'BR-01', '制动系统', 'ZD', '6951001', 1, '华南配件', 'hnpj', 300, 0);

-- General parts for a long stock list (paging).
INSERT INTO products (prodid, rentid, code, oldcode, name, spec, brand, origin, fitcar, barcode, bznumber, supplier, supplierpy, price)
SELECT 6 + n, 1, 'GP-' || lpad(n::text, 3, '0'), 'GP' || lpad(n::text, 3, '0'), '通用配件' || lpad(n::text, 3, '0'), '通用',
       '汇通', '中国', '通用车型', '69100' || lpad(n::text, 2, '0'), 1, '义乌汇通配件', 'ywhtpj', 10 + n
FROM generate_series(1, 40) AS n;

INSERT INTO stock (rentid, chainid, whid, prodid, stkid, qty, isreplay, matchtime, supplyfrom) VALUES
    (1, 101, 1, 1, 'A-01-01', 24, 0, current_date - 2, '上海博世汽配'),
    (1, 101, 1, 2, 'A-01-02', 50, 1, current_date - 3, '广州曼牌贸易'),
    (1, 101, 1, 3, 'A-02-01', 16, 0, current_date - 20, '东莞恩吉凯'),
    (1, 101, 1, 4, 'A-02-02', 6, 0, current_date - 20, '上海博世汽配'),
    (1, 101, 1, 5, 'A-03-01', 10, 0, current_date - 40, '广州曼牌贸易'),
    (1, 101, 1, 6, 'A-03-02', 0, 0, current_date - 40, '东莞恩吉凯'),
    (1, 101, 2, 1, 'R-01', 4, 0, current_date - 2, '上海博世汽配'),
    (1, 101, 2, 2, 'R-02', 10, 0, current_date - 2, '广州曼牌贸易'),
    (1, 101, 2, 3, 'R-03', 4, 0, current_date - 2, '东莞恩吉凯'),
    (1, 101, 2, 4, 'R-04', 2, 0, current_date - 2, '上海博世汽配'),
    (1, 101, 2, 5, 'R-05', 2, 0, current_date - 2, '广州曼牌贸易'),
    (1, 101, 2, 6, 'R-06', 1, 0, current_date - 2, '东莞恩吉凯'),
    (1, 102, 3, 1, 'D-01', 8, 0, current_date - 5, '上海博世汽配'),
    (1, 102, 3, 2, 'D-02', 20, 0, current_date - 5, '广州曼牌贸易'),
    (1, 102, 3, 3, 'D-03', 8, 0, current_date - 5, '东莞恩吉凯'),
    (1, 102, 3, 4, 'D-04', 3, 0, current_date - 5, '上海博世汽配'),
    (1, 102, 3, 5, 'D-05', 4, 0, current_date - 5, '广州曼牌贸易'),
    (1, 102, 3, 6, 'D-06', 2, 0, current_date - 5, '东莞恩吉凯'),
    (2, 201, 11, 51, 'H-01', 5, 0, current_date - 1, '华南配件');

INSERT INTO stock (rentid, chainid, whid, prodid, stkid, qty, matchtime, supplyfrom)
SELECT 1, 101, 1, 6 + n, 'G-' || lpad(n::text, 3, '0'), n, current_date - 60, '义乌汇通配件'
FROM generate_series(1, 40) AS n;

-- Two or three bills of each code in chain 101 (one of them 30 days old), a few in chain 102 and rent 2.
INSERT INTO label_bills (id, rentid, chainid, typeid, docno, billdate, indate, vendor, vendorpy, relobj, refchain, refchainid,
                         customer, custpy, payment, route, maker, status, consignee, amount, assemblyprodid, assemblyqty)
VALUES
    (101, 1, 101, 'PP', 'PP0001', current_date - 2, current_date - 2, '上海博世汽配', 'shbsqp', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已入库', NULL, 2880, NULL, NULL),
    (102, 1, 101, 'PP', 'PP0002', current_date - 30, current_date - 30, '广州曼牌贸易', 'gzmpmy', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已入库', NULL, 1750, NULL, NULL),
    (103, 1, 101, 'PP', 'PP0003', current_date - 1, current_date - 1, '东莞恩吉凯', 'dgnjk', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '李四', '已入库', NULL, 960, NULL, NULL),
    (111, 1, 101, 'PO', 'PO0001', current_date - 3, current_date - 3, '上海博世汽配', 'shbsqp', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已审核', NULL, 3600, NULL, NULL),
    (112, 1, 101, 'PO', 'PO0002', current_date - 1, current_date - 1, '广州曼牌贸易', 'gzmpmy', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已审核', NULL, 700, NULL, NULL),
    (121, 1, 101, 'PT', 'PT0001', current_date - 2, current_date - 2, '上海博世汽配', 'shbsqp', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已出库', NULL, 240, NULL, NULL),
    (122, 1, 101, 'PT', 'PT0002', current_date - 4, current_date - 4, '东莞恩吉凯', 'dgnjk', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '李四', '已出库', NULL, 120, NULL, NULL),
    (131, 1, 101, 'SK', 'SK0001', current_date - 2, current_date - 2, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已审核', NULL, 300, NULL, NULL),
    (132, 1, 101, 'SK', 'SK0002', current_date - 5, current_date - 5, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已审核', NULL, 90, NULL, NULL),
    (141, 1, 101, 'SE', 'SE0001', current_date - 1, current_date - 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已审核', NULL, 500, NULL, NULL),
    (142, 1, 101, 'SE', 'SE0002', current_date - 6, current_date - 6, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '李四', '已审核', NULL, 150, NULL, NULL),
    (151, 1, 101, 'SQ', 'SQ0001', current_date - 2, current_date - 2, NULL, NULL, '城东汽修厂', NULL, NULL, '城东汽修厂', 'cdqxc', NULL, NULL, '管理员', '已报价', NULL, 800, NULL, NULL),
    (152, 1, 101, 'SQ', 'SQ0002', current_date - 3, current_date - 3, NULL, NULL, '西城车行', NULL, NULL, '西城车行', 'xcch', NULL, NULL, '管理员', '已报价', NULL, 400, NULL, NULL),
    (161, 1, 101, 'SO', 'SO0001', current_date - 1, current_date - 1, NULL, NULL, '城东汽修厂', NULL, NULL, '城东汽修厂', 'cdqxc', NULL, NULL, '管理员', '未结算', NULL, 240, NULL, NULL),
    (162, 1, 101, 'SO', 'SO0002', current_date - 2, current_date - 2, NULL, NULL, '西城车行', NULL, NULL, '西城车行', 'xcch', NULL, NULL, '李四', '未结算', NULL, 160, NULL, NULL),
    (171, 1, 101, 'SS', 'SS0001', current_date - 1, current_date - 1, NULL, NULL, '城东汽修厂', NULL, NULL, '城东汽修厂', 'cdqxc', '现金', '城东线', '管理员', '已出库', NULL, 960, NULL, NULL),
    (172, 1, 101, 'SS', 'SS0002', current_date - 4, current_date - 4, NULL, NULL, '西城车行', NULL, NULL, '西城车行', 'xcch', '月结', '城西线', '管理员', '已出库', NULL, 450, NULL, NULL),
    (181, 1, 101, 'OI', 'OI0001', current_date - 2, current_date - 2, NULL, NULL, '城东汽修厂', '星河汽配东城店', 102, NULL, NULL, NULL, NULL, '管理员', '已入库', NULL, 300, NULL, NULL),
    (182, 1, 101, 'OI', 'OI0002', current_date - 3, current_date - 3, NULL, NULL, '西城车行', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已入库', NULL, 200, NULL, NULL),
    (191, 1, 101, 'OO', 'OO0001', current_date - 1, current_date - 1, NULL, NULL, '城东汽修厂', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已出库', NULL, 180, NULL, NULL),
    (192, 1, 101, 'OO', 'OO0002', current_date - 5, current_date - 5, NULL, NULL, '西城车行', NULL, NULL, NULL, NULL, NULL, NULL, '李四', '已出库', NULL, 90, NULL, NULL),
    (201, 1, 101, 'PD', 'PD0001', current_date - 2, current_date - 2, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已拆装', NULL, NULL, NULL, NULL),
    (202, 1, 101, 'PD', 'PD0002', current_date - 6, current_date - 6, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已拆装', NULL, NULL, NULL, NULL),
    (211, 1, 101, 'PK', 'PK0001', current_date - 1, current_date - 1, NULL, NULL, '保养套装', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已组装', NULL, NULL, 6, 2),
    (212, 1, 101, 'PK', 'PK0002', current_date - 3, current_date - 3, NULL, NULL, '刹车套装', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已组装', NULL, NULL, 1, 3),
    (221, 1, 101, 'SM', 'SM0001', current_date - 1, current_date - 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已移货', NULL, 600, NULL, NULL),
    (222, 1, 101, 'SM', 'SM0002', current_date - 4, current_date - 4, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '李四', '已移货', NULL, 300, NULL, NULL),
    (231, 1, 101, 'SL', 'SL0001', current_date - 2, current_date - 2, '星河汽配东城店', NULL, '星河汽配东城店', '星河汽配东城店', 102, NULL, NULL, NULL, NULL, '管理员', '已出库', NULL, 720, NULL, NULL),
    (232, 1, 101, 'SL', 'SL0002', current_date - 5, current_date - 5, '星河汽配东城店', NULL, '星河汽配东城店', '星河汽配东城店', 102, NULL, NULL, NULL, NULL, '管理员', '已出库', NULL, 240, NULL, NULL),
    (241, 1, 101, 'MP', 'MP0001', current_date - 1, current_date - 1, NULL, NULL, '拣货任务', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '进行中', NULL, NULL, NULL, NULL),
    (242, 1, 101, 'MP', 'MP0002', current_date - 2, current_date - 2, NULL, NULL, '上架任务', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '进行中', NULL, NULL, NULL, NULL),
    (251, 1, 101, 'ET', 'ET0001', current_date - 1, current_date - 1, NULL, NULL, '城东汽修厂', NULL, NULL, '城东汽修厂', 'cdqxc', NULL, NULL, '管理员', '已开票', NULL, 960, NULL, NULL),
    (252, 1, 101, 'ET', 'ET0002', current_date - 3, current_date - 3, NULL, NULL, '西城车行', NULL, NULL, '西城车行', 'xcch', NULL, NULL, '管理员', '已开票', NULL, 450, NULL, NULL),
    (261, 1, 101, 'ST', 'ST0001', current_date - 1, current_date - 1, NULL, NULL, NULL, '星河汽配东城店', 102, '城东汽修厂', 'cdqxc', '现金', '城东线', '管理员', '已入库', NULL, 380, NULL, NULL),
    (262, 1, 101, 'ST', 'ST0002', current_date - 30, current_date - 30, NULL, NULL, NULL, '星河汽配东城店', 102, '西城车行', 'xcch', '月结', '城西线', '李四', '已入库', NULL, 200, NULL, NULL),
    (263, 1, 101, 'ST', 'ST0003', current_date, current_date, NULL, NULL, NULL, '星河汽配东城店', 102, '西城车行', 'xcch', '月结', '城西线', '管理员', '已入库', NULL, 160, NULL, NULL),
    (271, 1, 101, 'PST', 'PST0001', current_date - 1, current_date - 1, NULL, NULL, NULL, NULL, NULL, '平台客户甲', 'ptkhj', '现金', '城东线', '管理员', '已入库', NULL, 120, NULL, NULL),
    (272, 1, 101, 'PST', 'PST0002', current_date - 2, current_date - 2, NULL, NULL, NULL, NULL, NULL, '平台客户乙', 'ptkhy', '月结', '城西线', '管理员', '已入库', NULL, 80, NULL, NULL),
    (281, 1, 101, 'TP', 'TP0001', current_date - 1, current_date - 1, NULL, NULL, NULL, NULL, NULL, '城东汽修厂', 'cdqxc', NULL, NULL, '管理员', '待处理', NULL, 240, NULL, NULL),
    (282, 1, 101, 'TP', 'TP0002', current_date - 20, current_date - 20, NULL, NULL, NULL, NULL, NULL, '西城车行', 'xcch', NULL, NULL, '李四', '待处理', NULL, 120, NULL, NULL),
    (291, 1, 101, 'SD', 'SD0001', current_date - 1, current_date - 1, NULL, NULL, '城东汽修厂', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已审核', '城东汽修厂', NULL, NULL, NULL),
    (292, 1, 101, 'SD', 'SD0002', current_date - 2, current_date - 2, NULL, NULL, '西城车行', NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已发运', '西城车行', NULL, NULL, NULL),
    (301, 1, 102, 'PP', 'PP1001', current_date - 1, current_date - 1, '上海博世汽配', 'shbsqp', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '李四', '已入库', NULL, 480, NULL, NULL),
    (302, 1, 102, 'ST', 'ST1001', current_date - 1, current_date - 1, NULL, NULL, NULL, '星河汽配总店', 101, '东城快修', 'dckx', '现金', '东城线', '李四', '已入库', NULL, 260, NULL, NULL),
    (401, 2, 201, 'PP', 'HN-PP0001', current_date - 1, current_date - 1, '华南配件', 'hnpj', NULL, NULL, NULL, NULL, NULL, NULL, NULL, '管理员', '已入库', NULL, 300, NULL, NULL);

-- Detail rows: three products per bill, in the bill's chain's first warehouse (returns: the returns
-- warehouse; moves: from the main to the returns warehouse; deliveries: packages).
INSERT INTO label_bill_details (mid, prodid, whid, inwhid, qty, realqty, paperqty, price, printnum, batchcode, batchtime, packages)
SELECT b.id, pr.prodid,
       CASE WHEN b.rentid = 2 THEN 11 WHEN b.chainid = 102 THEN 3 WHEN b.typeid IN ('ST', 'PST', 'TP') THEN 2 ELSE 1 END,
       CASE WHEN b.typeid = 'SM' THEN 2 END,
       q.qty, q.qty + 2, 2, pr.price, 0,
       CASE WHEN pr.isbatchcontrol = 1 THEN 'B' || b.id || '-' || pr.prodid END,
       CASE WHEN pr.isbatchcontrol = 1 THEN b.indate END,
       CASE WHEN b.typeid = 'SD' THEN 1 + k END
FROM label_bills b
CROSS JOIN generate_series(0, 2) AS k
JOIN products pr ON pr.prodid = CASE WHEN b.rentid = 2 THEN 51 ELSE (b.id + k) % 6 + 1 END
CROSS JOIN LATERAL (SELECT (4 * (k + 1) + b.id % 3)::numeric AS qty) q
WHERE b.rentid = 1 OR k = 0
ORDER BY b.id, k;

-- Label styles: templates in the report stand-in's key=value text; show= lists the printed columns.
INSERT INTO label_styles (rentid, chainid, userid, reportname, fullname, typeno, billtype, columns, columnspace, width, height,
                          isdefault, sysflag, state, mac, uuid, reports, creatdate)
VALUES
    (1, 101, 1, '采购入库标签', 'part/采购入库标签.mrt', 2, 'PP', 1, 0, 60, 40, 1, 0, 1, '00-16-3E-2A-7C-01', '', convert_to(
        'title=采购入库标签' || chr(10) || 'page.width=60' || chr(10) || 'page.height=40' || chr(10) || 'page.margins=0;0;0;0'
        || chr(10) || 'page.columns=1' || chr(10) || 'page.columngaps=0' || chr(10)
        || 'show=配件编码,配件名称,条形码,仓位,打印张数,汽配云统一二维码,本店电商二维码,仓位统一二维码,小程序二维码' || chr(10), 'UTF8'), now() - interval '10 days'),
    (1, 101, 1, '采购小标签', 'part/采购小标签.mrt', 2, 'PP', 2, 2, 40, 30, 0, 0, 1, '00-16-3E-2A-7C-01', '', convert_to(
        'title=采购小标签' || chr(10) || 'page.width=40' || chr(10) || 'page.height=30' || chr(10) || 'page.columns=2' || chr(10)
        || 'page.columngaps=2' || chr(10) || 'show=配件编码,条形码' || chr(10), 'UTF8'), now() - interval '9 days'),
    (1, 101, 1, '退货入库标签', 'part/退货入库标签.mrt', 2, 'ST', 1, 0, 60, 40, 1, 0, 1, '00-16-3E-2A-7C-01', '', convert_to(
        'title=退货入库标签' || chr(10) || 'page.width=60' || chr(10) || 'page.height=40' || chr(10)
        || 'show=配件编码,配件名称,条形码,仓位,批次码,来源连锁货架位,汽配云统一二维码,小程序二维码' || chr(10), 'UTF8'), now() - interval '8 days'),
    (1, 101, 1, '退货待处理标签', 'part/退货待处理标签.mrt', 2, 'TP', 1, 0, 60, 40, 1, 0, 1, '00-16-3E-2A-7C-01', '', convert_to(
        'title=退货待处理标签' || chr(10) || 'page.width=60' || chr(10) || 'page.height=40' || chr(10)
        || 'show=配件编码,配件名称,条形码,仓位,汽配云统一二维码,小程序二维码' || chr(10), 'UTF8'), now() - interval '7 days'),
    (1, 101, 1, '库存补打标签', 'part/库存补打标签.mrt', 2, 'KC', 1, 0, 60, 40, 1, 0, 1, '00-16-3E-2A-7C-01', '', convert_to(
        'title=库存补打标签' || chr(10) || 'page.width=60' || chr(10) || 'page.height=40' || chr(10)
        || 'show=配件编码,配件名称,条形码,仓库,仓位,汽配云统一二维码,仓位统一二维码,小程序二维码' || chr(10), 'UTF8'), now() - interval '6 days'),
    (1, 101, 1, '货架标签', 'div/货架标签.mrt', 1, 'XX', 1, 0, 80, 30, 1, 0, 1, '00-16-3E-2A-7C-01', '', convert_to(
        'title=货架标签' || chr(10) || 'page.width=80' || chr(10) || 'page.height=30' || chr(10)
        || 'show=仓库,仓位,配件编码,配件名称,仓位统一二维码' || chr(10), 'UTF8'), now() - interval '6 days'),
    (1, 101, 1, '通用配件标签', 'part/通用配件标签.mrt', 2, 'ALL', 1, 0, 50, 30, 0, 1, 1, '', '', convert_to(
        'title=通用配件标签' || chr(10) || 'page.width=50' || chr(10) || 'page.height=30' || chr(10)
        || 'show=配件编码,配件名称,条形码' || chr(10), 'UTF8'), now() - interval '30 days'),
    (1, 101, 1, '停用的旧标签', 'part/停用的旧标签.mrt', 2, 'PP', 1, 0, 70, 50, 0, 0, 0, '', '', convert_to(
        'title=停用的旧标签' || chr(10) || 'show=配件编码' || chr(10), 'UTF8'), now() - interval '60 days'),
    (2, 201, 11, '华南标签', 'part/华南标签.mrt', 2, 'ALL', 1, 0, 60, 40, 1, 0, 1, '', '', convert_to(
        'title=华南标签' || chr(10) || 'show=配件编码,配件名称' || chr(10), 'UTF8'), now() - interval '5 days');

-- Chain 102 takes the goods of its sales returns back from the sale's chain (ReturnProcessByHX); admin may
-- edit both kinds of label styles (PrintAction.BarCodeStylePopedom).
INSERT INTO sys_parameters (rentid, chainid, keyword, value) VALUES
    (1, 102, 'ReturnProcessByHX', '1');

INSERT INTO user_parameters (rentid, userid, key, value) VALUES
    (1, 1, 'BarCodeStyleProd', '1'),
    (1, 1, 'BarCodeStyleStk', '1');
