-- Stand-in for the maker's ERP and data-centre databases: sample rows for sign-in, companies, chains and parameters.
-- dc_users.pwd = Base64(DES-CBC(UTF-8 password, key "DES_KEY_", IV 12 34 56 78 90 AB CD EF)), the form
-- BLLBarCode.DesEncrypt makes: 123456 -> KqOigiErB4E=, 654321 -> m7xCKPJ3Cg8=, 888888 -> g57JZUZO2ok=.
INSERT INTO companies (companyid, rentid, companyname, soa_url, sld) VALUES
    (48121, 1, '星河汽配有限公司', 'http://127.0.0.1/erp/1/Hosting/SOADataGeter.svc', 'xinghe'),
    (48122, 2, '华南配件贸易公司', 'http://127.0.0.1/erp/2/Hosting/SOADataGeter.svc', 'huanan');

INSERT INTO chains (chainid, rentid, chainname) VALUES
    (101, 1, '星河汽配总店'),
    (102, 1, '星河汽配东城店'),
    (201, 2, '华南配件总部'),
    (202, 2, '华南配件广州仓');

INSERT INTO dc_users (id, code, pwd, logintoken, rentid) VALUES
    (1, 'admin', 'KqOigiErB4E=', 'a3f1c9e27b5d4e80a6c2f9d1b7e3c5a8', 1),
    (2, 'lisi', 'm7xCKPJ3Cg8=', 'b8e2d4f6a1c3e5b7d9f0a2c4e6b8d0f1', 1),
    (3, 'zhangsan', 'g57JZUZO2ok=', 'c5d7e9f1a3b5c7d9e1f3a5b7c9d1e3f5', 2);

INSERT INTO dc_user_companies (userid, companyid, chainid) VALUES
    (1, 48121, 101),
    (1, 48122, 201),
    (2, 48121, 102),
    (3, 48122, 201);

INSERT INTO erp_users (userid, rentid, code, username, password, chainid) VALUES
    (1, 1, 'admin', '管理员', md5('123456'), 101),
    (2, 1, 'lisi', '李四', md5('654321'), 102),
    (11, 2, 'admin', '管理员', md5('123456'), 201),
    (12, 2, 'zhangsan', '张三', md5('888888'), 201);

INSERT INTO erp_user_chains (userid, chainid) VALUES
    (1, 101), (1, 102), (2, 102), (11, 201), (11, 202), (12, 201);

INSERT INTO sys_parameters (rentid, chainid, keyword, value) VALUES
    (1, 0, 'isopenbillplatform', '1'),
    (1, 0, 'ReturnProcessByHX', '0'),
    (1, 102, 'IsRemoveFieldSpace4Search', '1'),
    (2, 0, 'isopenbillplatform', '0'),
    (2, 0, 'ReturnProcessByHX', '1');

INSERT INTO user_parameters (rentid, userid, key, value) VALUES
    (1, 1, 'SaleViewFprice', '1'),
    (1, 1, 'VendorSecret', '1'),
    (1, 1, 'IsSelectPurPrice', '1'),
    (1, 1, 'PurchaseShowPriceLevel', '1'),
    (1, 2, 'SaleViewFprice', '1'),
    (1, 2, 'IsSelectPurPrice', '0'),
    (2, 11, 'VendorSecret', '1');

INSERT INTO style_sync (rentid, chainid, userid, mac, uuid, state) VALUES
    (1, 101, 1, '00-16-3E-2A-7C-01', 'B1C2D3E4-0000-4000-8000-000000000001', 1);
