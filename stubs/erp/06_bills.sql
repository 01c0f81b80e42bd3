-- Stand-in for the maker's ERP and data-centre databases: bills that the bill-print service prints, their print
-- templates, the print hosts of remote print, remote print jobs and the rents' own label templates (003 printing).
DROP TABLE IF EXISTS bill_remote_prints, bill_print_hosts, bill_print_styles, bill_lines, bills, rent_label_styles CASCADE;

-- ERP: bill headers of a rent (billtype = bill code SS, PP …); print_qty counts the confirmed prints.
CREATE TABLE bills
(
    id         int PRIMARY KEY,
    rentid     int NOT NULL,
    chainid    int NOT NULL,
    billtype   text NOT NULL,
    docno      text NOT NULL,
    billdate   date NOT NULL,
    objectname text NOT NULL,
    amount     numeric(12, 2) NOT NULL,
    print_qty  int NOT NULL DEFAULT 0
);

-- ERP: bill lines.
CREATE TABLE bill_lines
(
    billid   int NOT NULL REFERENCES bills (id),
    lineno   int NOT NULL,
    prodcode text NOT NULL,
    prodname text NOT NULL,
    qty      numeric(12, 2) NOT NULL,
    price    numeric(12, 2) NOT NULL,
    amount   numeric(12, 2) NOT NULL,
    PRIMARY KEY (billid, lineno)
);

-- ERP: bill print templates of a rent (rdlc id = id) in the report stand-in's key=value text; headerdata and
-- bodydata name the data sources the template binds the bill header and lines to; printername is the printer
-- kept with the template ('' = default printer).
CREATE TABLE bill_print_styles
(
    id          int PRIMARY KEY,
    rentid      int NOT NULL,
    billtype    text NOT NULL,
    reportname  text NOT NULL,
    reports     bytea NOT NULL,
    printername text NOT NULL DEFAULT '',
    headerdata  text NOT NULL DEFAULT 'main',
    bodydata    text NOT NULL DEFAULT 'body'
);

-- Data centre: the print hosts (MAC) of a rent's chains that take remote print jobs.
CREATE TABLE bill_print_hosts
(
    rentid   int NOT NULL,
    chainid  int NOT NULL,
    mac      text NOT NULL,
    hostname text NOT NULL,
    PRIMARY KEY (rentid, mac)
);

-- ERP: remote print jobs sent to a print host (PrintAction.PrinterForApp).
CREATE TABLE bill_remote_prints
(
    id       serial PRIMARY KEY,
    rentid   int NOT NULL,
    chainid  int NOT NULL,
    userid   int NOT NULL,
    mac      text NOT NULL,
    num      int NOT NULL,
    rdlcid   int NOT NULL,
    billid   text NOT NULL,
    billtype text NOT NULL,
    appcode  text NOT NULL,
    created  timestamp NOT NULL DEFAULT now()
);

-- Data centre: a rent's own label templates (key=value text) that a print host prints labels with.
CREATE TABLE rent_label_styles
(
    id             int PRIMARY KEY,
    rentid         int NOT NULL,
    stylename      text NOT NULL,
    style_contrent text NOT NULL
);

INSERT INTO bills (id, rentid, chainid, billtype, docno, billdate, objectname, amount) VALUES
    (1, 1, 101, 'SS', 'SS20240012', '2024-05-06', '城东汽修厂', 1280.00),
    (2, 1, 101, 'PP', 'PP20240003', '2024-05-07', '广州配件供应商', 560.00),
    (3, 2, 201, 'SS', 'SS20240101', '2024-05-08', '华南车行', 99.00);

INSERT INTO bill_lines (billid, lineno, prodcode, prodname, qty, price, amount) VALUES
    (1, 1, 'A1001', '机油滤清器', 4, 20.00, 80.00),
    (1, 2, 'B2002', '刹车片', 2, 600.00, 1200.00),
    (2, 1, 'C3003', '火花塞', 8, 70.00, 560.00),
    (3, 1, 'A1001', '机油滤清器', 1, 99.00, 99.00);

INSERT INTO bill_print_styles (id, rentid, billtype, reportname, reports, printername, headerdata, bodydata) VALUES
    (1, 1, 'SS', '销售单', convert_to(E'title=销售单\nshow=docno,billdate,objectname,prodcode,prodname,qty,price,amount\n', 'UTF8'), '', 'main', 'body'),
    (2, 1, 'PP', '采购入库单', convert_to(E'title=采购入库单\nshow=docno,objectname,prodcode,qty\n', 'UTF8'), '仓库打印机', 'head', 'detail'),
    (3, 2, 'SS', '销售单', convert_to(E'title=华南销售单\n', 'UTF8'), '', 'main', 'body');

INSERT INTO bill_print_hosts (rentid, chainid, mac, hostname) VALUES
    (1, 101, '00-16-3E-2A-7C-01', '仓库打印主机'),
    (1, 101, '00-16-3E-2A-7C-02', '前台打印主机'),
    (2, 201, '00-16-3E-5B-11-01', '华南打印主机');

INSERT INTO rent_label_styles (id, rentid, stylename, style_contrent) VALUES
    (1, 1, '配件标签', E'title=配件标签\npage.width=6\npage.height=4\nshow=prodcode,prodname,汽配云统一二维码\n'),
    (2, 2, '华南配件标签', E'title=华南配件标签\n');
