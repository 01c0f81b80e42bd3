-- Stand-in for the maker's ERP database: invoicing (开票) — payment types, routes, delivery types, departments,
-- customers' invoice details, the documents to invoice with their lines, and the ticket numbers synced back.
DROP TABLE IF EXISTS ensure_tickets, ensure_doc_lines, ensure_docs, ensure_doc_types, ensure_customers, departments,
    deliver_types, payment_types CASCADE;

-- Payment types of a rent (BarCodeAction.GetPaymentAndRoute; its routes are those of 03_labels.sql).
CREATE TABLE payment_types
(
    id     int PRIMARY KEY,
    rentid int NOT NULL,
    name   text NOT NULL
);

-- Delivery types of a rent (BarCodeAction.GetDiliverType).
CREATE TABLE deliver_types
(
    id     int PRIMARY KEY,
    rentid int NOT NULL,
    name   text NOT NULL
);

-- Operating departments of a rent (BarCodeAction.GetDepartment).
CREATE TABLE departments
(
    menuid   int PRIMARY KEY,
    rentid   int NOT NULL,
    menuname text NOT NULL
);

-- Customers with the details printed on their invoices.
CREATE TABLE ensure_customers
(
    customerid     int PRIMARY KEY,
    rentid         int NOT NULL,
    customercode   text NOT NULL,
    custname       text NOT NULL,
    invoiceunit    text NOT NULL DEFAULT '',
    taxpayerno     text NOT NULL DEFAULT '',
    invoice_addr   text NOT NULL DEFAULT '',
    invoice_tel    text NOT NULL DEFAULT '',
    finance_tel    text NOT NULL DEFAULT '',
    invoice_bank   text NOT NULL DEFAULT '',
    invoice_bankno text NOT NULL DEFAULT ''
);

-- Document types that can be invoiced; idx is the position in the client's type list (the client sends it as
-- dnotype), code is the bill code the client sends back as bt.
CREATE TABLE ensure_doc_types
(
    idx  int PRIMARY KEY,
    code text NOT NULL UNIQUE,
    name text NOT NULL
);

-- Audited documents. hastax: 0 not invoiced, 1 invoiced, 2 partly invoiced, 3 pushed to the tax system.
-- ishistory: moved to the history archive. Amounts are set from the lines below.
CREATE TABLE ensure_docs
(
    id            int PRIMARY KEY,
    rentid        int NOT NULL,
    chainid       int NOT NULL,
    doctype       text NOT NULL REFERENCES ensure_doc_types (code),
    docno         text NOT NULL,
    customerid    int NOT NULL REFERENCES ensure_customers (customerid),
    delivertypeid int NOT NULL REFERENCES deliver_types (id),
    paymentid     int NOT NULL REFERENCES payment_types (id),
    departmentid  int NOT NULL REFERENCES departments (menuid),
    empname       text NOT NULL,
    createrdate   timestamp NOT NULL,
    auditdate     timestamp NOT NULL,
    tlamt         numeric(14, 2) NOT NULL DEFAULT 0,
    decamt        numeric(14, 2) NOT NULL DEFAULT 0,
    autamt        numeric(14, 2) NOT NULL DEFAULT 0,
    tlfamt        numeric(14, 2) NOT NULL DEFAULT 0,
    remarks       text NOT NULL DEFAULT '',
    hastax        int NOT NULL DEFAULT 0,
    ishistory     boolean NOT NULL DEFAULT false,
    UNIQUE (rentid, docno)
);

-- Lines: orprice list price, taxprice price charged (tax included), costprice cost; cpy 1 = oil sold by the litre.
CREATE TABLE ensure_doc_lines
(
    id               int PRIMARY KEY,
    mid              int NOT NULL REFERENCES ensure_docs (id),
    prodid           int NOT NULL,
    prodcode         text NOT NULL,
    prodname         text NOT NULL,
    unitname         text NOT NULL,
    cpy              int NOT NULL DEFAULT 0,
    qty              numeric(14, 2) NOT NULL,
    orprice          numeric(14, 2) NOT NULL,
    taxprice         numeric(14, 2) NOT NULL,
    costprice        numeric(14, 2) NOT NULL,
    tax              numeric(5, 2) NOT NULL DEFAULT 0.13,
    tax_categorycode text NOT NULL DEFAULT '',
    packnumber       text NOT NULL DEFAULT ''
);

-- Ticket (invoice) numbers synced back from the tax system, per document or per line.
CREATE TABLE ensure_tickets
(
    id         serial PRIMARY KEY,
    rentid     int NOT NULL,
    chainid    int NOT NULL,
    docno      text NOT NULL DEFAULT '',
    docid      int NOT NULL DEFAULT 0,
    detailid   int NOT NULL DEFAULT 0,
    ticketno   text NOT NULL,
    invoiceamt numeric(14, 2) NOT NULL DEFAULT 0,
    billdate   timestamp NOT NULL,
    usercode   text NOT NULL DEFAULT ''
);

INSERT INTO payment_types (id, rentid, name) VALUES
    (1, 1, '现金'), (2, 1, '月结'), (3, 1, '微信支付'), (11, 2, '现金');

INSERT INTO deliver_types (id, rentid, name) VALUES
    (1, 1, '自提'), (2, 1, '送货上门'), (3, 1, '物流托运'), (11, 2, '自提');

INSERT INTO departments (menuid, rentid, menuname) VALUES
    (1, 1, '销售一部'), (2, 1, '销售二部'), (3, 1, '维修车间'), (11, 2, '业务部');

INSERT INTO ensure_customers (customerid, rentid, customercode, custname, invoiceunit, taxpayerno, invoice_addr,
                              invoice_tel, finance_tel, invoice_bank, invoice_bankno) VALUES
    (1, 1, 'KH0001', '重庆长安汽修厂', '重庆长安汽车维修有限公司', '91500108MA60J3KQ2X', '重庆市南岸区江南大道18号',
     '023-62881234', '023-62881235', '中国工商银行重庆南岸支行', '3100021209200123456'),
    (2, 1, 'KH0002', '成都顺达汽配商行', '成都顺达汽车配件有限公司', '91510107MA6CQ7YB1K', '成都市武侯区二环路南四段6号',
     '028-85561020', '028-85561021', '中国建设银行成都武侯支行', '51001408800052501234'),
    (3, 1, 'KH0003', '散客', '', '', '', '', '', '', '');

INSERT INTO ensure_doc_types (idx, code, name) VALUES
    (1, 'SS', '销售单'), (2, 'ST', '销售退货单'), (3, 'WX', '维修单'), (4, 'LP', '理赔订单'), (5, 'SL', '调拨出库');

-- Most documents are audited today, so the client's default range (first of the month to today) lists them.
INSERT INTO ensure_docs (id, rentid, chainid, doctype, docno, customerid, delivertypeid, paymentid, departmentid,
                         empname, createrdate, auditdate, remarks, hastax, ishistory) VALUES
    (1, 1, 101, 'SS', 'XS2406001', 1, 1, 2, 1, '张伟', current_date + time '09:00', current_date + time '09:30', '', 0, false),
    (2, 1, 101, 'SS', 'XS2406002', 2, 3, 1, 1, '李娜', current_date + time '10:00', current_date + time '10:15', '加急', 0, false),
    (3, 1, 101, 'SS', 'XS2406003', 1, 2, 2, 2, '张伟', current_date + time '10:30', current_date + time '11:00', '', 0, false),
    (4, 1, 101, 'ST', 'TH2406001', 1, 1, 2, 1, '张伟', current_date + time '13:40', current_date + time '14:00', '质量退货', 0, false),
    (5, 1, 101, 'SS', 'XS2406004', 2, 1, 1, 1, '李娜', current_date + time '14:30', current_date + time '15:00', '', 1, false),
    (6, 1, 101, 'WX', 'WX2406001', 3, 1, 1, 3, '王强', current_date + time '15:20', current_date + time '16:00', '', 0, false),
    (7, 1, 101, 'SS', 'XS2305009', 1, 1, 2, 1, '张伟', current_date - 400 + time '09:00', current_date - 400 + time '09:10', '', 0, true),
    (8, 1, 102, 'SS', 'XS2406005', 2, 1, 1, 1, '李娜', current_date + time '09:40', current_date + time '09:50', '', 0, false),
    (9, 1, 101, 'SS', 'XS2406006', 1, 1, 3, 1, '张伟', current_date + time '11:20', current_date + time '11:30', '', 3, false),
    (10, 1, 101, 'SS', 'XS2404011', 2, 3, 2, 1, '李娜', current_date - 45 + time '09:00', current_date - 45 + time '09:20', '', 0, false);

INSERT INTO ensure_doc_lines (id, mid, prodid, prodcode, prodname, unitname, cpy, qty, orprice, taxprice, costprice,
                              tax, tax_categorycode, packnumber) VALUES
    (1, 1, 101, 'JY5W30', '机油 5W-30 4L', '桶', 1, 2, 300, 280, 200, 0.13, '1070213010000000000', 'FH2406001'),
    (2, 1, 102, 'SCP-F01', '前刹车片', '套', 0, 1, 580, 565, 420, 0.13, '1090414990000000000', 'FH2406001'),
    (3, 2, 103, 'KL-203', '空气滤芯', '个', 0, 5, 45, 45, 30, 0.13, '1090414990000000000', 'FH2406002'),
    (4, 2, 104, 'HHS-K20', '火花塞', '支', 0, 4, 60, 55, 38, 0.13, '1090414990000000000', 'FH2406002'),
    (5, 3, 105, 'YG-24', '雨刮片', '副', 0, 2, 68, 68, 40, 0.13, '1090414990000000000', 'FH2406003'),
    (6, 4, 102, 'SCP-F01', '前刹车片', '套', 0, -1, 580, 565, 420, 0.13, '1090414990000000000', ''),
    (7, 5, 101, 'JY5W30', '机油 5W-30 4L', '桶', 1, 1, 300, 290, 200, 0.13, '1070213010000000000', 'FH2406004'),
    (8, 6, 106, 'GS-01', '保养工时费', '项', 0, 1, 200, 200, 0, 0.06, '3040407990000000000', ''),
    (9, 7, 104, 'HHS-K20', '火花塞', '支', 0, 8, 60, 58, 38, 0.13, '1090414990000000000', 'FH2305009'),
    (10, 8, 103, 'KL-203', '空气滤芯', '个', 0, 2, 45, 45, 30, 0.13, '1090414990000000000', 'FH2406005'),
    (11, 9, 105, 'YG-24', '雨刮片', '副', 0, 1, 68, 68, 40, 0.13, '1090414990000000000', 'FH2406006'),
    (12, 10, 101, 'JY5W30', '机油 5W-30 4L', '桶', 1, 1, 300, 300, 200, 0.13, '1070213010000000000', 'FH2404011');

UPDATE ensure_docs d
SET tlamt  = s.tlamt,
    autamt = s.autamt,
    decamt = s.tlamt - s.autamt,
    tlfamt = s.tlfamt
FROM (SELECT mid, sum(qty * orprice) AS tlamt, sum(qty * taxprice) AS autamt, sum(qty * costprice) AS tlfamt
      FROM ensure_doc_lines GROUP BY mid) s
WHERE s.mid = d.id;
