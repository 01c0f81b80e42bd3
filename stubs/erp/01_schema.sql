-- Stand-in for the maker's ERP and data-centre databases: tables for sign-in, companies, chains and parameters.
DROP TABLE IF EXISTS client_logs, style_sync, user_parameters, sys_parameters, erp_user_chains, erp_users,
    dc_user_companies, dc_users, chains, companies CASCADE;

-- Data centre: one company per rent (tenant), with the URL of its ERP SOA service and its mall sub-domain.
CREATE TABLE companies
(
    companyid   int PRIMARY KEY,
    rentid      int NOT NULL UNIQUE,
    companyname text NOT NULL,
    soa_url     text NOT NULL,
    sld         text NOT NULL DEFAULT ''
);

-- ERP: the chains (stores) of each rent.
CREATE TABLE chains
(
    chainid   int PRIMARY KEY,
    rentid    int NOT NULL REFERENCES companies (rentid),
    chainname text NOT NULL
);

-- Data centre: accounts. pwd holds the DES/Base64 form that the client sends (BLLBarCode.DesEncrypt);
-- rentid is the rent the account signs in to; logintoken is the token of token sign-in.
CREATE TABLE dc_users
(
    id         int PRIMARY KEY,
    code       text NOT NULL UNIQUE,
    pwd        text NOT NULL,
    logintoken text NOT NULL UNIQUE,
    rentid     int NOT NULL REFERENCES companies (rentid)
);

-- Data centre: the companies an account has joined, with its chain in each.
CREATE TABLE dc_user_companies
(
    userid    int NOT NULL REFERENCES dc_users (id),
    companyid int NOT NULL REFERENCES companies (companyid),
    chainid   int NOT NULL REFERENCES chains (chainid),
    PRIMARY KEY (userid, companyid)
);

-- ERP: users of each rent (password as md5 hex of the plain text), their home chain and bound chains.
CREATE TABLE erp_users
(
    userid   int PRIMARY KEY,
    rentid   int NOT NULL REFERENCES companies (rentid),
    code     text NOT NULL,
    username text NOT NULL,
    password text NOT NULL,
    chainid  int NOT NULL REFERENCES chains (chainid),
    UNIQUE (rentid, code)
);

CREATE TABLE erp_user_chains
(
    userid  int NOT NULL REFERENCES erp_users (userid),
    chainid int NOT NULL REFERENCES chains (chainid),
    PRIMARY KEY (userid, chainid)
);

-- ERP: system parameters of a rent (chainid 0) or of one chain.
CREATE TABLE sys_parameters
(
    rentid  int NOT NULL,
    chainid int NOT NULL DEFAULT 0,
    keyword text NOT NULL,
    value   text NOT NULL,
    PRIMARY KEY (rentid, chainid, keyword)
);

-- ERP: rights of a user (value '1' = on).
CREATE TABLE user_parameters
(
    rentid int NOT NULL,
    userid int NOT NULL REFERENCES erp_users (userid),
    key    text NOT NULL,
    value  text NOT NULL,
    PRIMARY KEY (rentid, userid, key)
);

-- ERP: label-style sync state of each client machine (1 = changed on the server, 0 = changed on the client,
-- 2 = in step).
CREATE TABLE style_sync
(
    rentid  int NOT NULL,
    chainid int NOT NULL,
    userid  int NOT NULL,
    mac     text NOT NULL,
    uuid    text NOT NULL,
    state   int NOT NULL DEFAULT 2,
    PRIMARY KEY (rentid, chainid, userid, mac, uuid)
);

-- EPC: client logs.
CREATE TABLE client_logs
(
    id         serial PRIMARY KEY,
    log        text,
    actionname text,
    logex      text,
    created    timestamp NOT NULL DEFAULT now()
);
