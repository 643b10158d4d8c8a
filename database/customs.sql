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

-- The work page (UserMyWork).
-- Tips: customers waiting for the first audit (CustomsLogic.showtip), messages to a user (systrendcount).
create table all_kh (
  serial varchar(50),
  valid_ind varchar(10)
);
create table all_kp (
  cke01 varchar(50),
  valid_ind varchar(10)
);
create table all_remark (
  REMARK_PERSON varchar(20),
  is_read varchar(1),
  valid_ind varchar(10)
);
-- A user's trends (CsLogic.RetrieveTrend: today's, "createtime > '<yyyymmdd>'"). createtime is text
-- with the datetime collation (stubs/server/SqlAdapter.cs), so that it compares with a string as two
-- dates, as SQL Server compares a datetime with a string (a datetime column would compare as a number).
create table t_trends (
  userid bigint,
  title varchar(100),
  memo varchar(500),
  createtime varchar(23) collate datetime
);
-- Employees, their staff record and contracts (OparateEmp.BirthdayRemind, EmpContRemind).
create table EmpInfo (
  EmpId bigint primary key,
  EmpNm varchar(50),
  BirthdayDt datetime,
  OaStaffId bigint
);
create table OaStaff (
  OaStaffId bigint primary key,
  EmpNm varchar(50),
  Disabled varchar(1)
);
-- An EmpContract row is also the export/import contract a commercial contract belongs to
-- (CsLogic.RetrieveCsContractList joins comcontract.ComContractID on it).
create table EmpContract (
  EmpContractId bigint primary key,
  EmpId bigint,
  BeginDt datetime,
  EndDt datetime,
  employerbusinessname varchar(200), contractno varchar(50), supplierbusinessname varchar(200),
  contractno1 varchar(50), contractcode varchar(50), destinationcountriesgoodscode varchar(50),
  employerbusinessregistrationnumber varchar(50), supplierbusinessregistrationnumber varchar(50),
  goodssuppliercode varchar(50), exportimporttype int, currencycode1 varchar(10),
  lineexchangerate1 decimal(18,6), totalamount1 decimal(18,2), serverstatus int
);
-- Commercial contracts and their latest situation (CsLogic.RemindContractList), each under an
-- export document (expcsid) and saved through CsLogic's Public* calls (key comtitainid).
create table comcontract (
  comtitainid bigint primary key,
  ComContractID bigint,
  ComContractno varchar(50),
  comsendprosynccode varchar(50),
  traffic_no varchar(50),
  situation_descript varchar(200),
  update_time datetime,
  PackageTotalNum decimal(18,2),
  GoodsGrossWT decimal(18,3),
  GoodsNetWT decimal(18,3),
  unitprice decimal(18,4),
  orderamount decimal(18,2),
  stuffdate datetime,
  boxnumber varchar(50),
  lcno varchar(50),
  currencycname varchar(50),
  currencyename varchar(50),
  sealnumber varchar(50),
  emptycontainerreplyno varchar(50),
  portofdestination varchar(100),
  portofdeparture varchar(100),
  containernumber varchar(50),
  expcsid bigint,
  containertype varchar(10),
  serverstatus int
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

-- Rights: the button Names each workgroup may see (FrmLogin loads the user's workgroup into
-- Var.Roletable, SetItemRole shows the buttons named there).
create table uf_tab_workgroup_right (
  workgroupid bigint,
  menuname varchar(100)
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

-- Defaults a new document takes (GetDefaultData: "D" reads DD_R_DEFAULT, "C" CD_R_DEFAULT; edited
-- in FrmDefaultData and FrmDefaultCheckData, saved by the key id). GetDefaultData reads the first row.
create table DD_R_DEFAULT (
  id bigint primary key,
  classmark_code varchar(50), ORIGIN varchar(50), I_PASS_NO varchar(50), PRNOTES_SBH varchar(50), I_VOYAGE_NO varchar(50),
  flag varchar(10), I_PRNOTES_CATEGORY varchar(50), I_TRADE_NAME varchar(200), I_TRADE_COUNTRY varchar(50), I_TRADE_CODE varchar(50),
  I_OWNER_NAME varchar(200), OWNER_CODE varchar(50), I_AGENT_FLAG varchar(10), I_AGENT_NAME varchar(200), AGENTS_CODE varchar(50),
  I_BLADING_NO varchar(50), I_SHIP_NAME varchar(200), I_SHIP_COUNTRY varchar(50), CARRIER_AGENT_CODE varchar(50),
  I_OWNER_ADDR varchar(200), I_OWNER_MAN varchar(50), I_TURN_COUNTRY varchar(50), I_MONEY varchar(50), I_STSJG varchar(50),
  KD_DATE datetime, I_SH_TRADE_MODE varchar(50), USCI varchar(50), I_SAIL_TIME datetime, CBDZ_PORT_CODE varchar(50),
  TRAFF_TYPE varchar(50), I_TRAF_NAME varchar(200), TRADE_MODE varchar(50), overseas_CODE varchar(50), overseas_NAME varchar(200),
  I_GOODS_PLACE varchar(200), I_TRADE_CO varchar(50), I_OWNER_CO varchar(50), I_AGENT_CO varchar(50), I_CARRIER_CO varchar(50),
  I_TRADE_ADDR varchar(200), I_TRADE_CUTMODE varchar(50), I_TRADE_CONTRY varchar(50), I_DEPART_CODE varchar(50),
  I_EDOC_CODE_D varchar(50), ACCENDENCE_ID varchar(50), I_GOODS_NO varchar(50), I_GOODS_NAME varchar(200),
  I_GOODS_SPEC varchar(200), I_SOURCE_CODE varchar(50), I_SOURCE_NAME varchar(200)
);
create table CD_R_DEFAULT (
  id bigint primary key,
  classmark_code varchar(50), ORIGIN varchar(50), I_PASS_NO varchar(50), PRNOTES_SBH varchar(50), I_VOYAGE_NO varchar(50),
  flag varchar(10), I_PRNOTES_CATEGORY varchar(50), I_TRADE_NAME varchar(200), I_TRADE_COUNTRY varchar(50), I_TRADE_CODE varchar(50),
  I_OWNER_NAME varchar(200), OWNER_CODE varchar(50), I_AGENT_FLAG varchar(10), I_AGENT_NAME varchar(200), AGENTS_CODE varchar(50),
  I_BLADING_NO varchar(50), I_SHIP_NAME varchar(200), I_SHIP_COUNTRY varchar(50), CARRIER_AGENT_CODE varchar(50),
  I_OWNER_ADDR varchar(200), I_OWNER_MAN varchar(50), I_TURN_COUNTRY varchar(50), I_MONEY varchar(50), I_STSJG varchar(50),
  KD_DATE datetime, I_SH_TRADE_MODE varchar(50), USCI varchar(50), I_SAIL_TIME datetime, CBDZ_PORT_CODE varchar(50),
  TRAFF_TYPE varchar(50), I_TRAF_NAME varchar(200), TRADE_MODE varchar(50), overseas_CODE varchar(50), overseas_NAME varchar(200),
  I_GOODS_PLACE varchar(200), I_TRADE_CO varchar(50), I_OWNER_CO varchar(50), I_AGENT_CO varchar(50), I_CARRIER_CO varchar(50),
  I_TRADE_ADDR varchar(200), I_TRADE_CUTMODE varchar(50), I_TRADE_CONTRY varchar(50), I_DEPART_CODE varchar(50),
  I_EDOC_CODE_D varchar(50), ACCENDENCE_ID varchar(50), I_GOODS_NO varchar(50), I_GOODS_NAME varchar(200),
  I_GOODS_SPEC varchar(200), I_SOURCE_CODE varchar(50), I_SOURCE_NAME varchar(200)
);
-- A road bill's defaults (FrmRoadDefault): no file names the table; RD_R_DEFAULT after the ones
-- above, with the values OparateRoadBill.AddRow requires of a road bill.
create table RD_R_DEFAULT (
  id bigint primary key,
  destnation_port varchar(50), traf_mode varchar(50), voyage_no varchar(50),
  trade_code_scc varchar(50), trade_name_en varchar(200), trade_name_cn varchar(200), trade_no varchar(50)
);

-- Declarations (pt_Customs_h) and their returns to the warehouse for more data (OUT_CUSTOMS_RETRIEVE,
-- CustomsLogic.Isretrieve); valid_ind '80360' marks a voided row. FrmNotRetrieve lists those without one.
create table pt_Customs_h (
  Pt_Customsid bigint primary key,
  documentno varchar(50), consignno varchar(50), is_in_out varchar(10), valid_ind varchar(10)
);
create table OUT_CUSTOMS_RETRIEVE (
  id bigint primary key,
  Pt_Customsid bigint, valid_ind varchar(10)
);

-- Seed: one organization, one user.
insert into uf_tab_organization (orgid, orgno, ShortName, Fullname, Englishname, Address, Tel, Fax, Email, EndDate, isTry)
  values (1, '0001', 'Demo', 'Demo Customs Broker Ltd.', 'Demo Customs Broker', '1 Harbour Road', '000-0000000', '000-0000001', 'office@example.com', '2020-12-31', '1');
insert into uf_tab_user (userid, userno, username, password, userstatus, workgroupid, ifaudit, iftab, ifdel, salesrole)
  values (1, 'admin', 'Administrator', 'admin', '1', 1, '70130', '1', '1', null);
insert into WS_DBSITE (F_IP) values ('127.0.0.1');
-- Workgroup 1 (the seed user's): every toolbar button of the main window (their Names are hidden
-- strings, so the placeholders H<n>) but H19626 (归档), and every named tile of the pages.
-- Workgroup 2: the customs page alone.
insert into uf_tab_workgroup_right (workgroupid, menuname) values
  (1, 'H20110'), (1, 'H20052'), (1, 'H19992'), (1, 'H19934'), (1, 'H19880'), (1, 'H19834'), (1, 'H19788'), (1, 'H19738'),
  (1, 'H19682'), (1, 'H19562'),
  (1, 'FrmAutoImportExcel'), (1, 'FrmChartShow'), (1, 'FrmClientList'), (1, 'FrmContract'), (1, 'FrmCustomsDetail'),
  (1, 'FrmCustomsDownList'), (1, 'FrmCustomsOperationList'), (1, 'FrmDefaultCheckData'), (1, 'FrmDefaultData'),
  (1, 'FrmGoodsList'), (1, 'FrmInChecCustomsList'), (1, 'FrmInCustoms'), (1, 'FrmInCustomsOut'), (1, 'FrmInCustomsXmlList'),
  (1, 'FrmInOutRelation'), (1, 'FrmMergeReportList'), (1, 'FrmOutChecCustomsList'), (1, 'FrmRoadBillList'),
  (1, 'FrmRoadDefault'), (1, 'FrmSyscode'), (1, 'FrmVerifyingIn'),
  (1, 'FrmAccreditationList'), (1, 'FrmAgentList'), (1, 'FrmAirCheckList'), (1, 'FrmCarryList'), (1, 'FrmSeaExitList'),
  (1, 'FrmWmsList'),
  (1, 'FrmAamT'), (1, 'FrmAccount_Log'), (1, 'FrmBankAccount'), (1, 'FrmBillIn'), (1, 'FrmBllOut'), (1, 'FrmBorrowList'),
  (1, 'FrmBorrowReport'), (1, 'FrmBorrowSumReport'), (1, 'FrmClientRptQry'), (1, 'FrmCurrency'), (1, 'FrmCustomsList'),
  (1, 'FrmFeeAudingList'), (1, 'FrmFeeIn'), (1, 'FrmFeeOut'), (1, 'FrmFeeStatusList'), (1, 'FrmFinancialQry'),
  (1, 'FrmFinancialQry_custom'), (1, 'FrmManage'), (1, 'FrmNetProfits'), (1, 'FrmOtherFee'), (1, 'FrmPayForFeeList'),
  (1, 'FrmPayName'), (1, 'FrmPaySumQry'), (1, 'FrmProfits'), (1, 'FrmReceiveSumQry'), (1, 'FrmRetrieveName'),
  (1, 'FrmReturnList'), (1, 'FrmSupplieRptQry'), (1, 'FrmTurnMoneyList'), (1, 'FrmUserFeeReport'),
  (1, 'FrmClientContractList'), (1, 'FrmCsProfit'), (1, 'FrmExSupper'), (1, 'FrmFee'), (1, 'FrmOverseassupplier'),
  (1, 'FrmCheckCode'), (1, 'FrmCsFee'), (1, 'FrmDeclareList'), (1, 'FrmInstitutionalization'), (1, 'FrmSetfee'),
  (1, 'Btn_CreatReport'), (1, 'Btn_DatabaseBackup'), (1, 'Btn_UpPrograme'), (1, 'FrmBillReport'), (1, 'FrmCompany'),
  (1, 'FrmExportList'), (1, 'FrmImportList'), (1, 'FrmLog'), (1, 'FrmRegComputeList'), (1, 'FrmSetAudit'), (1, 'FrmSetNo'),
  (1, 'FrmSysArg'), (1, 'FrmUserCs'), (1, 'FrmUserLogin'), (1, 'FrmUsers'), (1, 'FrmWorkGroup'),
  (1, 'FrmFileList'), (1, 'FrmUpdateFee'),
  (2, 'H20052');
insert into uf_tab_tableid (tablename, lastid) values ('uf_tab_user', 1);
insert into uf_tab_tableid (tablename, lastid) values ('uf_tab_organization', 1);
-- One defaults row each, all values empty until edited.
insert into DD_R_DEFAULT (id) values (1);
insert into CD_R_DEFAULT (id) values (1);
insert into RD_R_DEFAULT (id) values (1);

-- Export documents and their contracts' goods (CsLogic): expcs (InsertRow, the lists, SaveData,
-- isAuditing/SetAuditing on serverstatus, SetUse on dump1); a contract's goods, their labels and
-- the container types (RetrieveCsContractList); the rules text (SaveZhiDu/GetZhiDu: crm_job 13);
-- the staff (RetrieveUsers, isExeistFullname).
create table expcs (
  expcsid bigint primary key,
  expcsno varchar(50), expdate varchar(20), departureport varchar(100), destinationport varchar(100),
  Departure varchar(100), Destination varchar(100), creater bigint, dump1 varchar(10), dump2 varchar(50),
  serverstatus int, csstatus int, isaudit int, isdeleted int, iseditable int, isprinted int,
  createtime varchar(50), createdate varchar(14), departurestaffid bigint, destinationstaffid bigint
);
create table CommodityItem (
  itemid bigint primary key,
  comtitainid bigint, commodityitemno varchar(50), commoditycname varchar(200), purposecode varchar(10),
  CIQCode varchar(20), CIQLegalQTY decimal(18,4), qty1 decimal(18,4), legalqty decimal(18,4), unitcode varchar(10),
  otherqty1 decimal(18,4), unitprice decimal(18,4), currencycode varchar(10), currencycname varchar(50),
  currencyename varchar(50), commodityename varchar(200), tradecountrycode varchar(10), tradetotal decimal(18,2),
  dutiablevalue decimal(18,2), usetotal decimal(18,2), productmodel varchar(200), isexception varchar(10),
  outturntax decimal(18,4), qty2 decimal(18,4), otherqty2 decimal(18,4), explain varchar(200),
  CoffeeDesc varchar(200), CoffeeComposition varchar(200), InvestmentTariff decimal(18,4), VAT decimal(18,4),
  wrapper varchar(50), UnitName varchar(20), serverstatus int
);
create table comlabel (
  itemid bigint,
  label varchar(100),
  code varchar(50)
);
create table com_containercode (
  code varchar(10),
  cnname varchar(50)
);
create table crm_job (
  crm_id bigint primary key,
  memo text
);
create table sysperson (
  personname varchar(50),
  isvalid int,
  serverstatus int
);
insert into crm_job (crm_id, memo) values (13, null);

-- Handheld users and their login log (SystemLogic; Oracle's DECODE through stubs/server/SqlAdapter.cs).
create table W_CHS_USERINFO (
  UserInfo_ID bigint primary key,
  Status varchar(10), UserNo varchar(20), LOGINNAME varchar(50), PSW varchar(50), PSWTWO varchar(50),
  UserName varchar(50), Telephone varchar(50), Org_Info bigint, IdNo bigint,
  T_CVALIDSDATE varchar(10), T_CVALIDEDATE varchar(10), T_CFREEZDATE varchar(10)
);
create table W_CHS_LOGININFO (
  LOG_USER varchar(50), LOG_IP varchar(50), LOG_DATETIME datetime, loginstatus int, logindesc varchar(200), PDA_ID varchar(50)
);
