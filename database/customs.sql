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

-- Fee bills and fees (FeeLogic). A bill (t_financial) and a declaration's fee (t_financial_fee, by
-- CustomsId) both own lines in t_financial_detail by FinancialId; approvals (t_Approved_Doc) show
-- in the bill lists with the approver's group (t_Personnel).
create table t_financial (
  ID bigint, FinancialID bigint, FeeType varchar(10), FinancialType varchar(10), BillNo varchar(50), FinancialCode varchar(50),
  isSave varchar(1), OptMark varchar(1), AuditStatus varchar(10), CreateUser bigint, Maker varchar(50),
  CreateTime datetime, MakeTime datetime, Customerid bigint, Customername varchar(200), CustomsID bigint, clientno varchar(50)
);
create table t_financial_detail (
  ID bigint, FinancialId bigint, CustomsId bigint, CustomsCode bigint, IDD bigint, ServiceItemCode varchar(50), ServiceItemName varchar(100),
  Price decimal(18,4), Number decimal(18,4), Amount decimal(18,2), UnitName varchar(20), curr varchar(10), Exchange decimal(18,6),
  IsPub varchar(1), Remark varchar(200), description varchar(200), OptMark varchar(1), isSave varchar(1), IsStatistics int, MakeTime datetime,
  CusObjectName bigint, CusMethod bigint, CusCycle bigint, CusServiceProject bigint, CusRule bigint, CusDay bigint
);
create table t_financial_fee (
  Id bigint, FinancialId bigint, CustomsId bigint, finacial_mid bigint, FeeType varchar(10), BillNo varchar(50), ObjectCode varchar(50),
  ChargeObject varchar(50), CarryFeeValue varchar(50), CarryFeeType varchar(50), CarryFeeTypeName varchar(100),
  ServiceItemName varchar(100), UnitPrice decimal(18,4), Price decimal(18,4), Number decimal(18,4), Amount decimal(18,2), exchange decimal(18,6),
  description varchar(200), OptMark varchar(1), isSave varchar(1), IsStatistics int, Maker varchar(50), MakeTime datetime, CreateTime datetime
);
create table t_Approved_Doc (
  A_ID bigint, ClientModule varchar(20), PersonnelID varchar(50), UserCode varchar(50), ApproveResult int, ApproveTime datetime
);
create table t_Personnel (
  Usercode varchar(50), Personnelname varchar(50), UserGroupName varchar(50)
);
-- Tax bills of a declaration (FeeLogic.TabRetrieveRow, isTab; AddTabDetail takes their lines into a bill).
create table T_financial_tab (
  id bigint, customsId bigint, feetype varchar(10), OptMark varchar(1)
);
create table T_financial_TabDetail (
  FinancialID bigint, CustomsCode bigint, ServiceItemCode varchar(50), ServiceItemName varchar(100), Price decimal(18,4), Number decimal(18,4),
  Amount decimal(18,2), UnitName varchar(20), curr varchar(10), Exchange decimal(18,6), IsPub varchar(1), Remark varchar(200), OptMark varchar(1)
);
-- Declarations: their bill numbers (InsertCarryFee), fees collected for a trade (GetCsFee).
create table t_customs_declaration (
  ID bigint, BillNo varchar(50)
);
create table t_customs (
  DeclarationNo varchar(50), commissionedtradeno varchar(200), isstatistics varchar(1)
);
create table t_bs_commissionedcollection (
  DeclarationNo varchar(50), feetype varchar(10), CommissionedTradeNo varchar(50), ObjectCode varchar(50),
  ServiceItemName varchar(100), ChargeObject varchar(50), UnitPrice decimal(18,4), Price decimal(18,4)
);
-- Lookups: service items (the session's Var.Feetable, CallService.GetOrgInfo), charged parties,
-- collection terms (FeeLogic.FeeRetrieveRow), truck types (GetTruckNO).
create table t_bs_SysService (
  ServiceItemCode varchar(50), ServiceItemName varchar(100), ChargeObject varchar(50), isCS varchar(10),
  accountingrate decimal(18,6), Price decimal(18,4)
);
create table t_bs_ChargeObject (ID bigint, ChargeObject varchar(50), ChargeObjectName varchar(200));
create table t_bs_CusObject (ID bigint, CusObjectId varchar(50), CusClientName varchar(200));
create table t_bs_CusMethod (ID bigint, CusMethodId varchar(50), CusMethodName varchar(100));
create table t_bs_CusCycle (ID bigint, CusCycleId varchar(50), CusCycleName varchar(100));
create table t_bs_CusServiceProject (ID bigint, CusServiceProject varchar(50), CusServiceProjectName varchar(100));
create table t_bs_CusRule (ID bigint, CusRuleId varchar(50), CusRuleName varchar(100));
create table t_bs_CusLegalDay (ID bigint, CusDayId varchar(50), Cusday varchar(50));
create table t_bs_TruckMode (TypeId varchar(20), TypeName varchar(50), IsUsing int);
-- Fees' FinancialIds come from the t_financial_fee and t_financial_detail counters, bills' IDs from
-- t_financial's: the fee counters start apart, so that a fee's lines are never a bill's.
insert into uf_tab_tableid (tablename, lastid) values ('t_financial_fee', 100000000);
insert into uf_tab_tableid (tablename, lastid) values ('t_financial_detail', 200000000);

-- Fee prices (ComputeFeeLogic): price types with their prices and charge combinations per fee
-- (saved by the pair Unitpricetypeid, feeid), customers' protocols.
create table BS_Unitpricetype_f (unitpricetypeid bigint, indate datetime);
create table BS_Unitprice_f (Unitpricetypeid bigint, feeid bigint, price decimal(18,4));
create table BS_Charge_combi_f (Unitpricetypeid bigint, feeid bigint);
create table BS_Protocolcustomer_f (protocolid bigint, indate datetime);
