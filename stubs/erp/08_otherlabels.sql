-- Stand-in for the maker's ERP database: logistics areas, shipping-area lines, task code plates, shelf positions
-- (picked from the part stock of 03_labels.sql) and the batch labels printed from purchase bills, with sample rows.
DROP TABLE IF EXISTS logistics_areas, ship_area_lines, task_tags, shelf_positions, batch_label_prints CASCADE;

-- Logistics areas (物流区) of a chain.
CREATE TABLE logistics_areas
(
    id      int PRIMARY KEY,
    rentid  int NOT NULL,
    chainid int NOT NULL,
    name    text NOT NULL
);

-- Shipping-area lines (发货区): billtype 1 销售出库, 2 采购退货, 3 其他出库, 4 套件组装; status 0 正常分配,
-- 1 暂停分配; printcount = labels per line.
CREATE TABLE ship_area_lines
(
    id              serial PRIMARY KEY,
    rentid          int NOT NULL,
    chainid         int NOT NULL,
    shiparea        text NOT NULL,
    logisticsareaid int NOT NULL REFERENCES logistics_areas (id),
    deliverytypeid  int NOT NULL,
    billtype        int NOT NULL,
    whid            int NOT NULL,
    status          int NOT NULL DEFAULT 0,
    printcount      int NOT NULL DEFAULT 1
);

-- Task code plates (任务码牌).
CREATE TABLE task_tags
(
    id              serial PRIMARY KEY,
    rentid          int NOT NULL,
    chainid         int NOT NULL,
    tagname         text NOT NULL,
    logisticsareaid int NOT NULL REFERENCES logistics_areas (id),
    printcount      int NOT NULL DEFAULT 1
);

-- Shelf positions (货架位) of a warehouse (warehouses of 03_labels.sql).
CREATE TABLE shelf_positions
(
    id      serial PRIMARY KEY,
    rentid  int NOT NULL,
    chainid int NOT NULL,
    whid    int NOT NULL,
    stkid   text NOT NULL,
    UNIQUE (rentid, chainid, whid, stkid)
);

-- Batch labels printed from purchase bills (PrintAction.UpdatePrintNumByPP with jsonBatchCodeforProduct): the bill
-- detail, the batch barcode and its date, the labels printed and the detail row flag.
CREATE TABLE batch_label_prints
(
    id        serial PRIMARY KEY,
    rentid    int NOT NULL,
    chainid   int NOT NULL,
    detailid  int NOT NULL,
    barcode   text NOT NULL,
    batchdate date NOT NULL,
    printnum  int NOT NULL,
    rowflagid int NOT NULL,
    created   timestamp NOT NULL DEFAULT now()
);

INSERT INTO logistics_areas (id, rentid, chainid, name) VALUES
    (1, 1, 101, '华东物流区'),
    (2, 1, 101, '华南物流区'),
    (3, 1, 102, '东城物流区');

INSERT INTO ship_area_lines (rentid, chainid, shiparea, logisticsareaid, deliverytypeid, billtype, whid, status, printcount) VALUES
    (1, 101, 'FH-A01', 1, 1, 1, 1, 0, 2),
    (1, 101, 'FH-A02', 1, 2, 2, 1, 1, 0),
    (1, 101, 'FH-B01', 2, 1, 1, 2, 0, 1),
    (1, 102, 'FH-C01', 3, 1, 3, 3, 0, 1);

INSERT INTO task_tags (rentid, chainid, tagname, logisticsareaid, printcount) VALUES
    (1, 101, '拣货任务01', 1, 3),
    (1, 101, '拣货任务02', 2, 1),
    (1, 101, '复核任务01', 1, 0),
    (1, 102, '拣货任务01', 3, 1);

INSERT INTO shelf_positions (rentid, chainid, whid, stkid) VALUES
    (1, 101, 1, 'A-01-01'),
    (1, 101, 1, 'A-01-02'),
    (1, 101, 1, 'A-02-01'),
    (1, 101, 2, 'R-01'),
    (1, 102, 3, 'D-01');
