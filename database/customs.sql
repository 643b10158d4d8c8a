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
create table EmpContract (
  EmpContractId bigint primary key,
  EmpId bigint,
  BeginDt datetime,
  EndDt datetime
);
-- Commercial contracts and their latest situation (CsLogic.RemindContractList).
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
  containernumber varchar(50)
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

-- Receivable-fee approval (FeeAuditing, Oracle text): the fee rows each branch of RetrieveRow lists
-- (VW_C_FEEAUDITING: VW_C_MAIL lists SEID < 0, the others SEID > 0; VW_COMPLANCE_EXPRESSMAIL, whose
-- branch reads a yearno outside ID_SAMPLERATE_YEAR; VW_DEXPRESS_LIST), who may see them (VW_COMPLIANCE_PERMISSION, s221a, S221M_COMPLIANCE, S221m,
-- S511m, s512a) and when (ID_SAMPLERATE_YEAR: from yearno-month-DAYS plus 14 days to Dec 30 for
-- state 1 or 2, always for state 4; yearno is text, as the code compares it with text); Approve
-- writes E2004, D2004, S221M_COMPLIANCE and V221R1. No file shows what the views hold: tables.
create table VW_C_FEEAUDITING (
  seid bigint, S512AUSR bigint, FSTATUS varchar(10), cpmsign bigint, s221asq bigint, S151SID bigint, H2004SQ bigint
);
create table VW_COMPLANCE_EXPRESSMAIL (
  cpmsign bigint, loginno varchar(50), itemno bigint, conversionflag int, S151SID bigint, yearno varchar(4)
);
create table VW_DEXPRESS_LIST (
  ID bigint, s221asq bigint, seid bigint, S151SID bigint
);
create table VW_COMPLIANCE_PERMISSION (
  CUSTOM_CODE varchar(50), USERNAME varchar(50)
);
create table s221a (
  s221asq bigint, seid bigint, s221a13f1 varchar(50)
);
create table s151s (
  s151sid bigint, CUSTSIGN varchar(50)
);
create table ID_SAMPLERATE_YEAR (
  CUSTOMSCODE varchar(50), USERMSG varchar(50), state int, yearno varchar(4), month varchar(2), DAYS varchar(2)
);
create table S221M_COMPLIANCE (
  CPMNO bigint, CPMSIGN bigint, CMRSIGN bigint, LOGINNO varchar(50), ITEMNO bigint, CONVERSIONFLAG int,
  relateflag varchar(10), mksign bigint, Processflag varchar(10), S221MFEE varchar(10), S221MPFEE varchar(10),
  RELATEFEE varchar(10), relatefeeoper varchar(50), RELATEFEEAPPTIME datetime, token21mfee varchar(10)
);
create table S221m (
  S221MPN varchar(100), V221MSWC int
);
create table S511m (
  id bigint, S221MUSR bigint, S221MPN varchar(100)
);
create table s512a (
  S512AUSR bigint, s512aaccount varchar(50)
);
create table E2004 (
  S211KSP varchar(10), S211KSPOPER varchar(50), S211KSPID varchar(20)
);
create table D2004 (
  S211KSP varchar(10), S211KSPOPER varchar(50), S211KSPID varchar(20)
);
create table V221R1 (
  V211RNO varchar(20), V211RSPR varchar(10), V211RSPRNAME varchar(50)
);

-- Rulings (PdLogic, Oracle text): o_pdentent holds IniClient's columns (saved by tableID) and those
-- its lists read (found by ID, named by EnterpriseID); PROC.f_getname(EnterpriseID) is O_ENTERPRISE's
-- NAME. The enterprise's HS codes (o_hs), the supervising staff (o_sc), legal entities, goods
-- (T_GOODS by tableid, the history in v_singlerecords), and the control pipelines SelectCustomsDetail reads.
create table o_pdentent (
  tableID bigint, ID bigint, EnterpriseID bigint, SearchType int, 场所 varchar(200),
  Judgedep varchar(50), Judgeperson varchar(50), Adjusteperson varchar(50), Auditeperson varchar(50),
  表名 varchar(50), 记录ID int, 判单单位 varchar(200), 判单法律依据 varchar(500), 附件 varchar(200), 布控ID varchar(50),
  查验ID varchar(50), 监管场所 varchar(200), 判单人 varchar(50), 判单日期 varchar(20), 审核人 varchar(50), 审核日期 varchar(20),
  调节人 varchar(50), 调节日期 varchar(20), 判单原因 varchar(500), 调节标志 int, 审核标志 int, 判单价类型 int,
  布控处理手章 varchar(200), 判单时间 datetime, 判单处室ID varchar(50), 其他处室人员ID varchar(50)
);
create table O_ENTERPRISE (
  ID bigint, NAME varchar(200)
);
create table o_hs (
  EnterpriseID bigint
);
create table o_sc (
  OrderID bigint, PDPerson varchar(50)
);
create table O_LEGALENTITY (
  ID bigint
);
create table T_GOODS (
  tableid bigint
);
create table v_singlerecords (
  tablename varchar(50), AppID bigint
);
create table B_CS_SM_PIPELINE (
  tableid bigint, recid int, removesupervisemanner varchar(200), controlarea varchar(200), customsarea varchar(200),
  producearea varchar(200), custommanner varchar(200), remark varchar(200)
);
create table B_DE_IE_PIPELINE (
  tableid bigint, recid int, removesupervisemanner varchar(200), impgoodsname varchar(200), impunit varchar(50),
  modelnumber varchar(100), custommanner varchar(200), remark varchar(200)
);
create table B_DE_SD_PIPELINE (
  tableid bigint, recid int, removesupervisemanner varchar(200), CargoTrackCancelID bigint, standardkind varchar(100),
  standardname varchar(200), custommanner varchar(200), remark varchar(200)
);
create table O_CargoTrackCancel (
  ID bigint, CategoryCustoms varchar(50)
);
