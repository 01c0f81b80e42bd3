-- Stand-in for the maker's ERP database: data import from Excel (import types, their column rules, the tables
-- that receive the rows, the import records).
DROP TABLE IF EXISTS import_records, import_parts, import_cars, import_columns, import_types CASCADE;

-- The import types of the client's 资料导入 menu: top menu (grouptext), item text, the import action the item
-- sends, and the table that receives the rows.
CREATE TABLE import_types
(
    action    text PRIMARY KEY,
    grouptext text NOT NULL,
    text      text NOT NULL,
    target    text NOT NULL,
    sort      int NOT NULL
);

-- Column rules of each import type: sheet heading (name), field of the row sent and column of the target table
-- (field), whether a value is required, and the check (verificationcode as the client's ColumnRuleCode:
-- 0 integer, 1 number, 2 text, 3 date).
CREATE TABLE import_columns
(
    action           text NOT NULL REFERENCES import_types (action),
    sort             int NOT NULL,
    name             text NOT NULL,
    field            text NOT NULL,
    required         boolean NOT NULL,
    verificationcode int NOT NULL,
    PRIMARY KEY (action, field)
);

-- Part archive rows (配件档案), one code per rent.
CREATE TABLE import_parts
(
    id      serial PRIMARY KEY,
    rentid  int NOT NULL,
    chainid int NOT NULL,
    userid  int NOT NULL,
    code    text NOT NULL,
    name    text NOT NULL,
    brand   text,
    unit    text,
    price   numeric(12, 2),
    minqty  int,
    UNIQUE (rentid, code)
);

-- Vehicle archive rows (车辆档案), one plate number per rent; the columns are those of the client's
-- ZXBCARImporter rules.
CREATE TABLE import_cars
(
    id              serial PRIMARY KEY,
    rentid          int NOT NULL,
    chainid         int NOT NULL,
    userid          int NOT NULL,
    sercode         text,
    platenumber     text NOT NULL,
    vin             text,
    bullet          text,
    color           text,
    brand           text,
    enginecode      text,
    chassiscode     text,
    speedchangetype text,
    buydate         date,
    custname        text NOT NULL,
    linkname        text NOT NULL,
    linkmobile      text NOT NULL,
    custmobile      text NOT NULL,
    safecompanyname text,
    begindate       date,
    enddate         text,
    remark          text,
    UNIQUE (rentid, platenumber)
);

-- One row per import run: who imported what, how many rows were in the sheet and how many were taken.
CREATE TABLE import_records
(
    id           serial PRIMARY KEY,
    rentid       int NOT NULL,
    chainid      int NOT NULL,
    zenberexid   int NOT NULL,
    userid       int NOT NULL,
    title        text NOT NULL,
    total        int NOT NULL,
    successcount int NOT NULL,
    created      timestamp NOT NULL DEFAULT now()
);

INSERT INTO import_types (action, grouptext, text, target, sort) VALUES
    ('ImporterAction.ImportParts', '档案导入', '配件档案', 'import_parts', 1),
    ('ImporterAction.ImportCars', '档案导入', '车辆档案', 'import_cars', 2);

INSERT INTO import_columns (action, sort, name, field, required, verificationcode) VALUES
    ('ImporterAction.ImportParts', 1, '配件编码', 'code', true, 2),
    ('ImporterAction.ImportParts', 2, '配件名称', 'name', true, 2),
    ('ImporterAction.ImportParts', 3, '品牌', 'brand', false, 2),
    ('ImporterAction.ImportParts', 4, '单位', 'unit', false, 2),
    ('ImporterAction.ImportParts', 5, '销售价', 'price', false, 1),
    ('ImporterAction.ImportParts', 6, '库存下限', 'minqty', false, 0),
    ('ImporterAction.ImportCars', 1, '档案号', 'sercode', false, 2),
    ('ImporterAction.ImportCars', 2, '车牌号', 'platenumber', true, 2),
    ('ImporterAction.ImportCars', 3, 'VIN码', 'vin', false, 2),
    ('ImporterAction.ImportCars', 4, '车型', 'bullet', false, 2),
    ('ImporterAction.ImportCars', 5, '颜色', 'color', false, 2),
    ('ImporterAction.ImportCars', 6, '品牌', 'brand', false, 2),
    ('ImporterAction.ImportCars', 7, '发动机号', 'enginecode', false, 2),
    ('ImporterAction.ImportCars', 8, '底盘号', 'chassiscode', false, 2),
    ('ImporterAction.ImportCars', 9, '变速箱号', 'speedchangetype', false, 2),
    ('ImporterAction.ImportCars', 10, '购车日期', 'buydate', false, 3),
    ('ImporterAction.ImportCars', 11, '车主', 'custname', true, 2),
    ('ImporterAction.ImportCars', 12, '联系人', 'linkname', true, 2),
    ('ImporterAction.ImportCars', 13, '联系人电话', 'linkmobile', true, 2),
    ('ImporterAction.ImportCars', 14, '车主手机', 'custmobile', true, 2),
    ('ImporterAction.ImportCars', 15, '保险公司', 'safecompanyname', false, 2),
    ('ImporterAction.ImportCars', 16, '保险日期', 'begindate', false, 3),
    ('ImporterAction.ImportCars', 17, '保险到期', 'enddate', false, 2),
    ('ImporterAction.ImportCars', 18, '备注', 'remark', false, 2);
