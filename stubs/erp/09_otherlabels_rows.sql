-- Stand-in for the maker's ERP database: label styles of the shipping-area (FH) and shelf-position (STK) labels, added
-- to the label styles of 03_labels.sql (templates in the report stand-in's key=value text; show= lists the printed columns).
INSERT INTO label_styles (rentid, chainid, userid, reportname, fullname, typeno, billtype, columns, columnspace, width, height,
                          isdefault, sysflag, state, mac, uuid, reports, creatdate)
VALUES
    (1, 101, 1, '发货区标签', 'div/发货区标签.mrt', 1, 'FH', 1, 0, 100, 60, 1, 0, 1, '', '', convert_to(
        'title=发货区标签' || chr(10) || 'page.width=100' || chr(10) || 'page.height=60' || chr(10)
        || 'show=发货区,物流区,送货方式,单据类型' || chr(10), 'UTF8'), now() - interval '20 days'),
    (1, 101, 1, '货架位标签', 'div/货架位标签.mrt', 1, 'STK', 1, 0, 80, 30, 1, 0, 1, '', '', convert_to(
        'title=货架位标签' || chr(10) || 'page.width=80' || chr(10) || 'page.height=30' || chr(10)
        || 'show=仓库,仓位,仓位统一二维码' || chr(10), 'UTF8'), now() - interval '20 days');
