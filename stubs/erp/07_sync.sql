-- Stand-in for the maker's data-centre and ERP databases: label templates of the platform and of each company
-- (PlatformConfigAction), and the server's bill print templates (PrintAction.PrintStyleOperation).
DROP TABLE IF EXISTS system_print_styles, rent_print_styles, rdlc_styles CASCADE;

-- Data centre: the platform's label templates (.mrt) for every company; groupkey is the bill code that picks the
-- local folder (XX/STK/FH: labelModel/div, else labelModel/part).
CREATE TABLE system_print_styles
(
    id           serial PRIMARY KEY,
    groupkey     text NOT NULL,
    groupname    text NOT NULL,
    stylename    text NOT NULL,
    stylecontent bytea,
    UNIQUE (groupkey, stylename)
);

-- Data centre: a company's (rent's) own label templates, with the chain and user that uploaded them.
CREATE TABLE rent_print_styles
(
    id           serial PRIMARY KEY,
    rentid       int NOT NULL,
    chainid      int NOT NULL,
    userid       int NOT NULL,
    groupkey     text NOT NULL,
    groupname    text NOT NULL,
    stylename    text NOT NULL,
    stylecontent bytea,
    UNIQUE (rentid, groupkey, stylename)
);

-- ERP: bill print templates of a rent (rdlc id = id); flagid is the bill type, reports the .mrt template.
CREATE TABLE rdlc_styles
(
    id         serial PRIMARY KEY,
    rentid     int NOT NULL,
    chainid    int NOT NULL,
    flagid     text NOT NULL,
    reportname text NOT NULL,
    reports    bytea,
    rguid      text NOT NULL DEFAULT '',
    isview     text NOT NULL DEFAULT '',
    usercode   text NOT NULL DEFAULT '',
    editdate   timestamp NOT NULL DEFAULT now()
);

INSERT INTO system_print_styles (groupkey, groupname, stylename, stylecontent) VALUES
    ('XX', '货架', '货架标签', convert_to(E'title=货架标签\npage.width=8\npage.height=5\nshow=shelfcode,prodname\n', 'UTF8')),
    ('PA', '配件', '配件标签', convert_to(E'title=配件标签\npage.width=6\npage.height=4\nshow=code,name,price\n', 'UTF8')),
    ('PA', '配件', '配件小标签', convert_to(E'title=配件小标签\npage.width=4\npage.height=3\nshow=code,name\n', 'UTF8'));

INSERT INTO rent_print_styles (rentid, chainid, userid, groupkey, groupname, stylename, stylecontent) VALUES
    (1, 101, 1, 'PA', '配件', '星河配件标签', convert_to(E'title=星河配件标签\npage.width=6\npage.height=4\nshow=code,name\n', 'UTF8')),
    (1, 101, 1, 'XX', '货架', '星河货架标签', convert_to(E'title=星河货架标签\npage.width=8\npage.height=5\nshow=shelfcode\n', 'UTF8')),
    (2, 201, 11, 'PA', '配件', '华南配件标签', convert_to(E'title=华南配件标签\npage.width=6\npage.height=4\n', 'UTF8'));

INSERT INTO rdlc_styles (rentid, chainid, flagid, reportname, reports, rguid, usercode) VALUES
    (1, 101, 'SS', '销售单', convert_to(E'title=销售单\nshow=docno,custname,amount\n', 'UTF8'), '5b9c0e1f2a3d4c5e6f708192a3b4c5d6', 'admin');
