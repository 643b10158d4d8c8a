-- The database of the customservice stand-in (stubs/server), SQLite dialect. The server creates
-- data/customs.db from this file on its first start. Only the tables and columns the jobs use.

-- Users: CallService.Login reads the row, ModfiyPwd changes the password.
create table uf_tab_user (
  userid bigint primary key,
  userno varchar(20) not null unique,
  username varchar(50),
  password varchar(50),
  userstatus varchar(10),
  workgroupid bigint,
  ifaudit varchar(10),
  iftab varchar(10),
  ifdel varchar(10),
  salesrole varchar(20)
);

-- The company using the client: CallService.GetOrgInfo.
create table uf_tab_organization (
  orgid bigint primary key,
  orgno varchar(20) not null unique,
  ShortName varchar(50),
  Fullname varchar(200),
  Englishname varchar(200),
  Address varchar(200),
  Tel varchar(50),
  Fax varchar(50),
  Email varchar(100),
  EndDate datetime,
  isTry varchar(1)
);

-- Which customers a user serves: GetOrgInfo fills Var.UserCs from these two.
create table uf_tab_customs (
  customsid bigint primary key,
  csid bigint
);
create table uf_tab_log_userkh (
  userid bigint,
  customsid bigint
);

-- The service's address setting (FrmRegIp).
create table WS_DBSITE (
  F_IP varchar(50)
);

-- The stand-in's counters: GetTableId (next id per name) and GetBillNo (next number per type and day).
create table uf_tab_tableid (
  tablename varchar(100) collate nocase primary key,
  lastid bigint not null
);
create table uf_tab_billno (
  billtype varchar(50),
  billdate varchar(8),
  lastno bigint not null,
  primary key (billtype, billdate)
);

-- Seed: one organization, one user.
insert into uf_tab_organization (orgid, orgno, ShortName, Fullname, Englishname, Address, Tel, Fax, Email, EndDate, isTry)
  values (1, '0001', 'Demo', 'Demo Customs Broker Ltd.', 'Demo Customs Broker', '1 Harbour Road', '000-0000000', '000-0000001', 'office@example.com', '2020-12-31', '1');
insert into uf_tab_user (userid, userno, username, password, userstatus, workgroupid, ifaudit, iftab, ifdel, salesrole)
  values (1, 'admin', 'Administrator', 'admin', '1', 1, '70130', '1', '1', null);
insert into WS_DBSITE (F_IP) values ('127.0.0.1');
insert into uf_tab_tableid (tablename, lastid) values ('uf_tab_user', 1);
insert into uf_tab_tableid (tablename, lastid) values ('uf_tab_organization', 1);
