-- Stand-in for the maker's ERP and data-centre databases: bills that the bill-print service prints, the print hosts
-- of remote print and remote print jobs (003 printing). The bill print templates are rdlc_styles and the rents' label
-- templates rent_print_styles (07_sync.sql).
DROP TABLE IF EXISTS bill_remote_prints, bill_print_hosts, bill_lines, bills CASCADE;

-- ERP: bill headers of a rent (billtype = bill code SS, PP …); print_qty counts the confirmed prints.
CREATE TABLE bills
(
    id         int PRIMARY KEY,
    rentid     int NOT NULL,
    chainid    int NOT NULL,
    billtype   text NOT NULL,
    docno      text NOT NULL,
    billdate   date NOT NULL,
    custname   text NOT NULL,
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

INSERT INTO bills (id, rentid, chainid, billtype, docno, billdate, custname, amount) VALUES
    (1, 1, 101, 'SS', 'SS20240012', '2024-05-06', '城东汽修厂', 1280.00),
    (2, 1, 101, 'PP', 'PP20240003', '2024-05-07', '广州配件供应商', 560.00),
    (3, 2, 201, 'SS', 'SS20240101', '2024-05-08', '华南车行', 99.00);

INSERT INTO bill_lines (billid, lineno, prodcode, prodname, qty, price, amount) VALUES
    (1, 1, 'A1001', '机油滤清器', 4, 20.00, 80.00),
    (1, 2, 'B2002', '刹车片', 2, 600.00, 1200.00),
    (2, 1, 'C3003', '火花塞', 8, 70.00, 560.00),
    (3, 1, 'A1001', '机油滤清器', 1, 99.00, 99.00);

INSERT INTO bill_print_hosts (rentid, chainid, mac, hostname) VALUES
    (1, 101, '00-16-3E-2A-7C-01', '仓库打印主机'),
    (1, 101, '00-16-3E-2A-7C-02', '前台打印主机'),
    (2, 201, '00-16-3E-5B-11-01', '华南打印主机');
