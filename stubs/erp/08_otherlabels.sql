-- Stand-in for the maker's ERP database: logistics areas, shipping-area lines, task code plates, shelf positions
-- and the part-stock shelves they are picked from, with sample rows.
DROP TABLE IF EXISTS logistics_areas, ship_area_lines, task_tags, shelf_positions, part_stock_shelves CASCADE;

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

-- Shelf positions (货架位) of a warehouse.
CREATE TABLE shelf_positions
(
    id      serial PRIMARY KEY,
    rentid  int NOT NULL,
    chainid int NOT NULL,
    whid    int NOT NULL,
    whname  text NOT NULL,
    stkid   text NOT NULL,
    UNIQUE (rentid, chainid, whid, stkid)
);

-- Part stock with its shelf (配件库存货架), the source of 提取配件库存货架.
CREATE TABLE part_stock_shelves
(
    id       serial PRIMARY KEY,
    rentid   int NOT NULL,
    chainid  int NOT NULL,
    prodcode text NOT NULL,
    whid     int NOT NULL,
    whname   text NOT NULL,
    stkid    text NOT NULL DEFAULT '',
    qty      numeric NOT NULL DEFAULT 0
);

INSERT INTO logistics_areas (id, rentid, chainid, name) VALUES
    (1, 1, 101, '华东物流区'),
    (2, 1, 101, '华南物流区'),
    (3, 1, 102, '东城物流区');

INSERT INTO ship_area_lines (rentid, chainid, shiparea, logisticsareaid, deliverytypeid, billtype, whid, status, printcount) VALUES
    (1, 101, 'FH-A01', 1, 1, 1, 1, 0, 2),
    (1, 101, 'FH-A02', 1, 2, 2, 1, 1, 0),
    (1, 101, 'FH-B01', 2, 1, 1, 2, 0, 1),
    (1, 102, 'FH-C01', 3, 1, 3, 1, 0, 1);

INSERT INTO task_tags (rentid, chainid, tagname, logisticsareaid, printcount) VALUES
    (1, 101, '拣货任务01', 1, 3),
    (1, 101, '拣货任务02', 2, 1),
    (1, 101, '复核任务01', 1, 0),
    (1, 102, '拣货任务01', 3, 1);

INSERT INTO shelf_positions (rentid, chainid, whid, whname, stkid) VALUES
    (1, 101, 1, '总店主仓', 'A-01-01'),
    (1, 101, 1, '总店主仓', 'A-01-02'),
    (1, 101, 1, '总店主仓', 'B-02-01'),
    (1, 101, 2, '总店副仓', 'C-01-A'),
    (1, 102, 1, '东城仓', 'A-01-01');

INSERT INTO part_stock_shelves (rentid, chainid, prodcode, whid, whname, stkid, qty) VALUES
    (1, 101, 'P1001', 1, '总店主仓', 'A-01-01', 5),
    (1, 101, 'P1002', 1, '总店主仓', 'D-09-01', 3),
    (1, 101, 'P1003', 2, '总店副仓', 'D-09-01', 2),
    (1, 101, 'P1004', 2, '总店副仓', '', 1),
    (1, 102, 'P1001', 1, '东城仓', 'E-01-01', 1);
