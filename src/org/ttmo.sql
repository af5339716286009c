-- TimeTrack Mobile database (SQLite): the build turns this into org/ttmo.ttm with
--     sqlite3 ttmo.ttm < ttmo.sql
-- and the program reads it through the System.Data.SqlServerCe replacement in stubs/.
--
-- Column order is what the code reads by ordinal: "SELECT *" and TableDirect rows are read with
-- the EDIT_ constants of the Table*.cs classes (and their COL names), TTSystem.EmpUpdate,
-- TTSystem.ComputeTransSerPrice and the ordinals written in the edit forms.
-- Types as the code reads them:
--   nr INTEGER PRIMARY KEY AUTOINCREMENT  the identity (Int64, @@IDENTITY)
--   bigint  Int64 (keys, codes, debquantity)     int  Int32      smallint  Int16 (group keys)
--   tinyint Byte (price lists, rounding)         bit  Boolean    datetime  DateTime
--   numeric(p,s)  Decimal (prices, costs, discounts; p is the edit field's length)
--   nvarchar(n)/nchar(n)  String (n is the edit field's MaxLength)    image  byte[]
-- NOT NULL marks the fields the edit forms require (AllowDBNull) and the values read without a
-- NULL test. UNIQUE names give the "must be unique" message (NativeError 25016); names compare
-- without case, as in SQL Server Compact.
-- DBTask seeks rows with TableDirect on the index "pk_nr"; SQLite index names are global, so each
-- table's index on nr is named pk_nr_<table>.

BEGIN TRANSACTION;

-- Employees (TableEmp, FormEditEmp, TTSystem.EmpUpdate)
CREATE TABLE emp (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    ts              bigint,
    rec_state       tinyint NOT NULL DEFAULT 0,
    srvnr           bigint,
    code            bigint NOT NULL DEFAULT 0,
    c_extra0        bit NOT NULL DEFAULT 0,
    c_extra1        bit NOT NULL DEFAULT 0,
    c_extra2        bit NOT NULL DEFAULT 0,
    c_extra3        bit NOT NULL DEFAULT 0,
    c_extra4        bit NOT NULL DEFAULT 0,
    c_extra5        bit NOT NULL DEFAULT 0,
    c_extra6        bit NOT NULL DEFAULT 0,
    c_extra7        bit NOT NULL DEFAULT 0,
    c_extra8        bit NOT NULL DEFAULT 0,
    c_extra9        bit NOT NULL DEFAULT 0,
    empnr           nvarchar(20) NOT NULL,
    name            nvarchar(100) NOT NULL COLLATE NOCASE UNIQUE,
    init            nvarchar(10),
    dep             nvarchar(50),
    homedir         nvarchar(255),
    phone           nvarchar(30),
    password        nvarchar(50),
    salary          numeric(19,4) NOT NULL DEFAULT 0,
    costs           numeric(19,4) NOT NULL DEFAULT 0,
    mobphone        nvarchar(30),
    homephone       nvarchar(30),
    fax             nvarchar(30),
    email           nvarchar(100),
    url             nvarchar(255),
    worktime_hour   tinyint NOT NULL DEFAULT 8,
    worktime_min    tinyint NOT NULL DEFAULT 0,
    trans_round     tinyint NOT NULL DEFAULT 1,
    adr1            nvarchar(100),
    adr2            nvarchar(100),
    padr            nvarchar(50),
    state           nvarchar(50),
    zip             nvarchar(20),
    country         nvarchar(50),
    comment         nvarchar(4000),
    egroup          nvarchar(50),
    section         nvarchar(50),
    unit            nvarchar(50),
    extra           nvarchar(255)
);
CREATE UNIQUE INDEX pk_nr_emp ON emp(nr);

-- Contact types (TableCliType; group key read as Int16, cli.clitype_nr is bound to the combo's
-- SelectedIndex, so the keys count from 0)
CREATE TABLE clitype (
    nr              smallint NOT NULL PRIMARY KEY,
    name            nvarchar(50) NOT NULL
);
CREATE UNIQUE INDEX pk_nr_clitype ON clitype(nr);

-- Project types (TableProjType, Cache.ProjTypeFind; same numbering as clitype)
CREATE TABLE projtype (
    nr              smallint NOT NULL PRIMARY KEY,
    name            nvarchar(50) NOT NULL
);
CREATE UNIQUE INDEX pk_nr_projtype ON projtype(nr);

-- Business areas of services (TableBusarea, Cache.SerFind; same numbering as clitype)
CREATE TABLE busarea (
    nr              smallint NOT NULL PRIMARY KEY,
    name            nvarchar(50) NOT NULL
);
CREATE UNIQUE INDEX pk_nr_busarea ON busarea(nr);

-- Names of the user fields and user codes (TableColName, FormEditGroups): tbl is one of
-- clifld, clicb, attfld, attcb, projfld, projcb; listed by ordinal
CREATE TABLE colname (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    tbl             nvarchar(10) NOT NULL,
    ordinal         smallint NOT NULL,
    name            nvarchar(50) NOT NULL
);
CREATE UNIQUE INDEX pk_nr_colname ON colname(nr);

-- Contacts (TableCli, FormEditCli, TTSystem.ComputeTransSerPrice)
CREATE TABLE cli (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    ts              bigint,
    rec_state       tinyint NOT NULL DEFAULT 0,
    srvnr           bigint,
    code            bigint NOT NULL DEFAULT 0,
    c_defservice    bit NOT NULL DEFAULT 0,
    c_novat         bit NOT NULL DEFAULT 0,
    c_defproject    bit NOT NULL DEFAULT 0,
    c_is_aconto_cli bit NOT NULL DEFAULT 0,
    c_allow_neg_aconto_invoice bit NOT NULL DEFAULT 0,
    c_use_def_proj_aconto bit NOT NULL DEFAULT 0,
    c_xor_only_totals bit NOT NULL DEFAULT 0,
    c_disabled      bit NOT NULL DEFAULT 0,
    c_extra0        bit NOT NULL DEFAULT 0,
    c_extra1        bit NOT NULL DEFAULT 0,
    c_extra2        bit NOT NULL DEFAULT 0,
    c_extra3        bit NOT NULL DEFAULT 0,
    c_extra4        bit NOT NULL DEFAULT 0,
    c_extra5        bit NOT NULL DEFAULT 0,
    c_extra6        bit NOT NULL DEFAULT 0,
    c_extra7        bit NOT NULL DEFAULT 0,
    c_extra8        bit NOT NULL DEFAULT 0,
    c_extra9        bit NOT NULL DEFAULT 0,
    custnr          nvarchar(20),
    name            nvarchar(100) NOT NULL COLLATE NOCASE UNIQUE,
    dep             nvarchar(50),
    adr1            nvarchar(100),
    adr2            nvarchar(100),
    padr            nvarchar(50),
    state           nvarchar(50),
    zip             nvarchar(20),
    country         nvarchar(50),
    date            datetime,
    clitype_nr      smallint NOT NULL DEFAULT 0,
    payterms        smallint NOT NULL DEFAULT 0,
    comment         nvarchar(4000),
    country_c       nvarchar(2),
    vatnr           nvarchar(30),
    sni             nvarchar(10),
    usercode        bigint NOT NULL DEFAULT 0,
    user0           nvarchar(50),
    user1           nvarchar(50),
    user2           nvarchar(50),
    user3           nvarchar(50),
    user4           nvarchar(50),
    user5           nvarchar(50),
    user6           nvarchar(50),
    user7           nvarchar(50),
    user8           nvarchar(50),
    user9           nvarchar(50),
    user10          nvarchar(50),
    user11          nvarchar(50),
    user12          nvarchar(50),
    user13          nvarchar(50),
    user14          nvarchar(50),
    user15          nvarchar(50),
    area            nvarchar(50),
    history         nvarchar(4000),
    new_history     nvarchar(4000),
    price           numeric(19,4) NOT NULL DEFAULT 0,
    www             nvarchar(255),
    modifiedby      nvarchar(50),
    createdby       nvarchar(50),
    discount        numeric(5,2) NOT NULL DEFAULT 0,
    pricelist       tinyint NOT NULL DEFAULT 0,
    docpath         nvarchar(255),
    picture         image,
    crncy           nvarchar(3),
    extra           nvarchar(255)
);
CREATE UNIQUE INDEX pk_nr_cli ON cli(nr);

-- Objects / contact persons of a contact (TableAtt, FormEditAtt)
CREATE TABLE att (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    ts              bigint,
    rec_state       tinyint NOT NULL DEFAULT 0,
    srvnr           bigint,
    code            bigint NOT NULL DEFAULT 0,
    c_extra0        bit NOT NULL DEFAULT 0,
    c_extra1        bit NOT NULL DEFAULT 0,
    c_extra2        bit NOT NULL DEFAULT 0,
    c_extra3        bit NOT NULL DEFAULT 0,
    c_extra4        bit NOT NULL DEFAULT 0,
    c_extra5        bit NOT NULL DEFAULT 0,
    c_extra6        bit NOT NULL DEFAULT 0,
    c_extra7        bit NOT NULL DEFAULT 0,
    c_extra8        bit NOT NULL DEFAULT 0,
    c_extra9        bit NOT NULL DEFAULT 0,
    attnr           nvarchar(20),
    cli_nr          bigint NOT NULL,
    name            nvarchar(100) NOT NULL COLLATE NOCASE,
    title           nvarchar(50),
    dep             nvarchar(50),
    adr1            nvarchar(100),
    adr2            nvarchar(100),
    padr            nvarchar(50),
    state           nvarchar(50),
    zip             nvarchar(20),
    country         nvarchar(50),
    email           nvarchar(100),
    url             nvarchar(255),
    phone           nvarchar(30),
    phone2          nvarchar(30),
    fax             nvarchar(30),
    mobphone        nvarchar(30),
    user0           nvarchar(50),
    user1           nvarchar(50),
    user2           nvarchar(50),
    user3           nvarchar(50),
    user4           nvarchar(50),
    user5           nvarchar(50),
    user6           nvarchar(50),
    usercode        bigint NOT NULL DEFAULT 0,
    comment         nvarchar(4000),
    modifiedby      nvarchar(50),
    disabled        bit NOT NULL DEFAULT 0,
    invoiceattention bit NOT NULL DEFAULT 0,
    doc1            nvarchar(255),
    doc2            nvarchar(255),
    doc3            nvarchar(255),
    extra           nvarchar(255)
);
CREATE UNIQUE INDEX pk_nr_att ON att(nr);

-- Projects (TableProj, FormEditProj, TTSystem.ComputeTransSerPrice).
CREATE TABLE proj (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    ts              bigint,
    rec_state       tinyint NOT NULL DEFAULT 0,
    srvnr           bigint,
    code            bigint NOT NULL DEFAULT 0,
    c_all_clients   bit NOT NULL DEFAULT 0,
    c_no_attest     bit NOT NULL DEFAULT 0,
    c_mainemp_attest bit NOT NULL DEFAULT 0,
    c_empallproj_attest bit NOT NULL DEFAULT 0,
    c_is_noproject_project bit NOT NULL DEFAULT 0,
    c_use_pricelist bit NOT NULL DEFAULT 0,
    c_auto_sum_budget bit NOT NULL DEFAULT 0,
    c_extra0        bit NOT NULL DEFAULT 0,
    c_extra1        bit NOT NULL DEFAULT 0,
    c_extra2        bit NOT NULL DEFAULT 0,
    c_extra3        bit NOT NULL DEFAULT 0,
    c_extra4        bit NOT NULL DEFAULT 0,
    c_extra5        bit NOT NULL DEFAULT 0,
    c_extra6        bit NOT NULL DEFAULT 0,
    c_extra7        bit NOT NULL DEFAULT 0,
    c_extra8        bit NOT NULL DEFAULT 0,
    c_extra9        bit NOT NULL DEFAULT 0,
    projnr          nvarchar(20),
    name            nvarchar(100) NOT NULL COLLATE NOCASE UNIQUE,
    started         datetime NOT NULL DEFAULT (strftime('%Y-%m-%dT%H:%M:%S', 'now', 'localtime')),
    ended           datetime,
    updated         datetime,
    comment         nvarchar(4000),
    emp_nr          bigint NOT NULL,
    done            bit NOT NULL DEFAULT 0,
    intern          bit NOT NULL DEFAULT 0,
    debtype         tinyint NOT NULL DEFAULT 0,
    cli_nr          bigint NOT NULL,
    projtype_nr     smallint NOT NULL DEFAULT 0,
    www             nvarchar(255),
    history         nvarchar(4000),
    new_history     nvarchar(4000),
    price           numeric(19,4) NOT NULL DEFAULT 0,
    discount        numeric(5,2) NOT NULL DEFAULT 0,
    pricelist       tinyint NOT NULL DEFAULT 0,
    docpath         nvarchar(255),
    att_nr          bigint,
    usercode        bigint NOT NULL DEFAULT 0,
    user0           nvarchar(50),
    user1           nvarchar(50),
    user2           nvarchar(50),
    user3           nvarchar(50),
    user4           nvarchar(50),
    prnt            bigint,
    doc1            nvarchar(255),
    doc2            nvarchar(255),
    doc3            nvarchar(255),
    crncy           nvarchar(3),
    extra           nvarchar(255)
);
CREATE UNIQUE INDEX pk_nr_proj ON proj(nr);

-- Contacts of a project (TableProjCon)
CREATE TABLE projcon (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    ts              bigint,
    rec_state       tinyint NOT NULL DEFAULT 0,
    srvnr           bigint,
    code            bigint NOT NULL DEFAULT 0,
    c_is_active     bit NOT NULL DEFAULT 1,
    extra0          bit NOT NULL DEFAULT 0,
    extra1          bit NOT NULL DEFAULT 0,
    extra2          bit NOT NULL DEFAULT 0,
    extra3          bit NOT NULL DEFAULT 0,
    extra4          bit NOT NULL DEFAULT 0,
    proj_nr         bigint NOT NULL,
    cli_nr          bigint NOT NULL,
    UNIQUE (proj_nr, cli_nr)
);
CREATE UNIQUE INDEX pk_nr_projcon ON projcon(nr);

-- Tasks/products (TableSer, FormEditSer, TTSystem.ComputeTransSerPrice).
-- type: T time, F fixed price, A absence, C count, D distance (TableSer.TYPEOFSER_*)
CREATE TABLE ser (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    ts              bigint,
    rec_state       tinyint NOT NULL DEFAULT 0,
    srvnr           bigint,
    code            bigint NOT NULL DEFAULT 0,
    c_deb_usercost  bit NOT NULL DEFAULT 0,
    c_no_deb        bit NOT NULL DEFAULT 0,
    c_costs_payed_by_user bit NOT NULL DEFAULT 0,
    c_disabled      bit NOT NULL DEFAULT 0,
    c_always_sametime bit NOT NULL DEFAULT 0,
    c_always_show_costs bit NOT NULL DEFAULT 0,
    c_extra0        bit NOT NULL DEFAULT 0,
    c_extra1        bit NOT NULL DEFAULT 0,
    c_extra2        bit NOT NULL DEFAULT 0,
    c_extra3        bit NOT NULL DEFAULT 0,
    c_extra4        bit NOT NULL DEFAULT 0,
    c_extra5        bit NOT NULL DEFAULT 0,
    c_extra6        bit NOT NULL DEFAULT 0,
    c_extra7        bit NOT NULL DEFAULT 0,
    c_extra8        bit NOT NULL DEFAULT 0,
    c_extra9        bit NOT NULL DEFAULT 0,
    sernr           nvarchar(20),
    name            nvarchar(100) NOT NULL COLLATE NOCASE UNIQUE,
    type            nchar(1) NOT NULL DEFAULT 'T',
    mindtime        smallint NOT NULL DEFAULT 0,
    price0          numeric(19,4) NOT NULL DEFAULT 0,
    price1          numeric(19,4) NOT NULL DEFAULT 0,
    price2          numeric(19,4) NOT NULL DEFAULT 0,
    price3          numeric(19,4) NOT NULL DEFAULT 0,
    price4          numeric(19,4) NOT NULL DEFAULT 0,
    comment         nvarchar(4000),
    busarea_nr      smallint NOT NULL DEFAULT 0,
    fixcost         numeric(19,4) NOT NULL DEFAULT 0,
    costperunit     numeric(19,4) NOT NULL DEFAULT 0,
    saleaccindex_domestic smallint NOT NULL DEFAULT 0,
    saleaccindex_eu smallint NOT NULL DEFAULT 0,
    saleaccindex_export smallint NOT NULL DEFAULT 0,
    overtime        bit NOT NULL DEFAULT 0,
    user0           nvarchar(50),
    user1           nvarchar(50),
    user2           nvarchar(50),
    user3           nvarchar(50),
    user4           nvarchar(50),
    unit            nvarchar(20) DEFAULT '',
    extra           nvarchar(255)
);
CREATE UNIQUE INDEX pk_nr_ser ON ser(nr);

-- Transactions, plannings and their templates (TableTrans EDIT_ constants; the list reads the
-- LIST_ columns of its join)
CREATE TABLE trans (
    nr              INTEGER PRIMARY KEY AUTOINCREMENT,
    ts              bigint,
    rec_state       tinyint NOT NULL DEFAULT 0,
    srvnr           bigint,
    code            bigint NOT NULL DEFAULT 0,
    c_invoiced      bit NOT NULL DEFAULT 0,
    c_attested      bit NOT NULL DEFAULT 0,
    c_checked       bit NOT NULL DEFAULT 0,
    c_use_realtime  bit NOT NULL DEFAULT 0,
    c_is_deb        bit NOT NULL DEFAULT 1,
    c_costs_payed_by_user bit NOT NULL DEFAULT 0,
    c_is_plantrans  bit NOT NULL DEFAULT 0,
    c_always_sametime bit NOT NULL DEFAULT 0,
    c_plantrans_done bit NOT NULL DEFAULT 0,
    c_normtrans_noinvoice bit NOT NULL DEFAULT 0,
    c_is_template   bit NOT NULL DEFAULT 0,
    c_timer_running bit NOT NULL DEFAULT 0,
    c_extra0        bit NOT NULL DEFAULT 0,
    c_extra1        bit NOT NULL DEFAULT 0,
    c_extra2        bit NOT NULL DEFAULT 0,
    c_extra3        bit NOT NULL DEFAULT 0,
    c_extra4        bit NOT NULL DEFAULT 0,
    c_extra5        bit NOT NULL DEFAULT 0,
    c_extra6        bit NOT NULL DEFAULT 0,
    c_extra7        bit NOT NULL DEFAULT 0,
    c_extra8        bit NOT NULL DEFAULT 0,
    c_extra9        bit NOT NULL DEFAULT 0,
    cli_nr          bigint NOT NULL,
    att_nr          bigint,
    emp_nr          bigint NOT NULL,
    ser_nr          bigint NOT NULL,
    proj_nr         bigint NOT NULL,
    sername         nvarchar(100) NOT NULL DEFAULT '',
    serprice        numeric(19,4) NOT NULL DEFAULT 0,
    start           datetime NOT NULL,
    stop            datetime NOT NULL,
    debquantity     bigint NOT NULL DEFAULT 0,
    repdate         datetime,
    sertype         nchar(1) NOT NULL DEFAULT 'T',
    comment         nvarchar(4000),
    islong          bit NOT NULL DEFAULT 0,
    usercostperunit numeric(19,4) NOT NULL DEFAULT 0,
    serfixcost      numeric(19,4) NOT NULL DEFAULT 0,
    sercostperunit  numeric(19,4) NOT NULL DEFAULT 0,
    pausetime       int NOT NULL DEFAULT 0,
    serdiscount     numeric(5,2) NOT NULL DEFAULT 0,
    invoicenr       nvarchar(20),
    user1           nvarchar(8),
    user2           nvarchar(8),
    intcomment      nvarchar(4000),
    priority        smallint NOT NULL DEFAULT 0,
    remind          datetime,
    overtime        bit NOT NULL DEFAULT 0,
    drawing         image,
    prnt            bigint,
    doc1            nvarchar(255),
    doc2            nvarchar(255),
    doc3            nvarchar(255),
    crncy           nvarchar(3),
    serunit         nvarchar(20) DEFAULT '',
    extra           nvarchar(255)
);
CREATE UNIQUE INDEX pk_nr_trans ON trans(nr);
CREATE INDEX ix_trans_start ON trans(start);
CREATE INDEX ix_trans_prnt ON trans(prnt);

-- Rows the code needs:
-- employee 1, which the default setting User_Number=1 finds (TTSystem.CheckDBVersionAndEmpFind)
INSERT INTO emp (nr, empnr, name, init) VALUES (1, '1', 'User', 'U');

-- the groups: FormEditGroups only renames them, and new rows take group 0 (cli.clitype_nr,
-- proj.projtype_nr, ser.busarea_nr; FormFilter and ListTransSelection start at busarea 0)
INSERT INTO clitype (nr, name) VALUES (0, 'General');
INSERT INTO clitype (nr, name) VALUES (1, 'Group 2');
INSERT INTO clitype (nr, name) VALUES (2, 'Group 3');
INSERT INTO clitype (nr, name) VALUES (3, 'Group 4');
INSERT INTO clitype (nr, name) VALUES (4, 'Group 5');
INSERT INTO projtype (nr, name) VALUES (0, 'General');
INSERT INTO projtype (nr, name) VALUES (1, 'Group 2');
INSERT INTO projtype (nr, name) VALUES (2, 'Group 3');
INSERT INTO projtype (nr, name) VALUES (3, 'Group 4');
INSERT INTO projtype (nr, name) VALUES (4, 'Group 5');
INSERT INTO busarea (nr, name) VALUES (0, 'General');
INSERT INTO busarea (nr, name) VALUES (1, 'Group 2');
INSERT INTO busarea (nr, name) VALUES (2, 'Group 3');
INSERT INTO busarea (nr, name) VALUES (3, 'Group 4');
INSERT INTO busarea (nr, name) VALUES (4, 'Group 5');

-- the names of the user fields (as many as the edit forms show: 16 contact, 7 object,
-- 5 project fields) and of the user codes; FormEditGroups only renames them
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 0, 'Field 1');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 1, 'Field 2');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 2, 'Field 3');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 3, 'Field 4');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 4, 'Field 5');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 5, 'Field 6');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 6, 'Field 7');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 7, 'Field 8');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 8, 'Field 9');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 9, 'Field 10');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 10, 'Field 11');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 11, 'Field 12');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 12, 'Field 13');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 13, 'Field 14');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 14, 'Field 15');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clifld', 15, 'Field 16');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attfld', 0, 'Field 1');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attfld', 1, 'Field 2');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attfld', 2, 'Field 3');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attfld', 3, 'Field 4');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attfld', 4, 'Field 5');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attfld', 5, 'Field 6');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attfld', 6, 'Field 7');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projfld', 0, 'Field 1');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projfld', 1, 'Field 2');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projfld', 2, 'Field 3');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projfld', 3, 'Field 4');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projfld', 4, 'Field 5');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clicb', 0, 'Code 1');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clicb', 1, 'Code 2');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clicb', 2, 'Code 3');
INSERT INTO colname (tbl, ordinal, name) VALUES ('clicb', 3, 'Code 4');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attcb', 0, 'Code 1');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attcb', 1, 'Code 2');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attcb', 2, 'Code 3');
INSERT INTO colname (tbl, ordinal, name) VALUES ('attcb', 3, 'Code 4');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projcb', 0, 'Code 1');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projcb', 1, 'Code 2');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projcb', 2, 'Code 3');
INSERT INTO colname (tbl, ordinal, name) VALUES ('projcb', 3, 'Code 4');

-- the built-in contact, project and task number 1 (their DeleteCommand refuses nr 1; a new
-- transaction without a selection takes contact, project and task 1: ListTransSelection)
INSERT INTO cli (nr, name) VALUES (1, 'Internal');
INSERT INTO proj (nr, name, c_all_clients, c_is_noproject_project, emp_nr, cli_nr)
    VALUES (1, 'General', 1, 1, 1, 1);
INSERT INTO ser (nr, name, type) VALUES (1, 'Work', 'T');

COMMIT;
