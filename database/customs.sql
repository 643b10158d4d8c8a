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
-- Tips: customers waiting for the first audit (CustomsLogic.showtip), messages to a user (systrendcount);
-- a customer's payer and contacts (CustomsLogic.Returnclientinfo).
create table all_kh (
  serial varchar(50),
  valid_ind varchar(10),
  billto varchar(50), billtoname varchar(200), MULCURRENCY varchar(10)
);
create table all_kp (
  cke01 varchar(50),
  valid_ind varchar(10),
  cke51 varchar(200), cke52 varchar(50), SALER1 varchar(50), custfax1 varchar(50), custtel1 varchar(50), mulcurrency varchar(10)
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
-- Employees, their staff record and contracts (OparateEmp.BirthdayRemind, EmpContRemind; the
-- employee records of OparateEmp: EmpNo..InsertDt as InsertEmpRow fills them; the department as a
-- transfer and the two pay standards as a pay change leave them, P_Emp_Move/PayAdj_approve).
create table EmpInfo (
  EmpId bigint primary key,
  EmpNm varchar(50),
  BirthdayDt datetime,
  OaStaffId bigint,
  EmpNo varchar(50),
  State varchar(20),
  Sign varchar(1),
  DeptId bigint,
  DeptNm varchar(50),
  Sex varchar(10),
  InsertId varchar(50),
  Label varchar(50),
  InsertDt datetime,
  PropertyAStandard int,
  PropertyBStandard int
);
-- A staff account (OaStaff: its name, as the record lists show the input and counter person);
-- OparateEmp.DelUser disables it.
create table OaStaff (
  OaStaffId bigint primary key,
  EmpNm varchar(50),
  Disabled varchar(1),
  OaStaff varchar(50)
);
-- An EmpContract row is also the export/import contract a commercial contract belongs to
-- (CsLogic.RetrieveCsContractList joins comcontract.ComContractID on it).
create table EmpContract (
  EmpContractId bigint primary key,
  EmpId bigint,
  BeginDt datetime,
  EndDt datetime,
  ContractTime varchar(20),
  ProbationPeriod varchar(20),
  ProbationPeriodEndDt datetime,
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

-- Employee records (OparateEmpCheck, OparateEmpMove, OparateEmpPayAdj): an appraisal, a transfer
-- (to NewDeptId/NewDeptNm) and a pay change (to the two standards); Sign '0' until approved ('1'),
-- Active 'checked'; InsertId and CounterId are OaStaff ids. EmpTrans records each approval; the
-- appraisal list shows an employee's latest TransLabel.
create table EmpCheck (
  EmpCheckId bigint primary key,
  EmpId bigint,
  Active varchar(10),
  Sign varchar(1),
  InsertDt datetime,
  InsertId bigint,
  CounterId bigint
);
create table EmpMove (
  EmpMoveId bigint primary key,
  EmpId bigint,
  NewDeptId bigint,
  NewDeptNm varchar(50),
  Active varchar(10),
  Sign varchar(1),
  InsertDt datetime,
  InsertId bigint,
  CounterId bigint
);
create table EmpPayAdj (
  EmpPayAdjId bigint primary key,
  EmpId bigint,
  PropertyAStandard int,
  PropertyBStandard int,
  Active varchar(10),
  Sign varchar(1),
  InsertDt datetime,
  InsertId bigint,
  CounterId bigint
);
create table EmpTrans (
  EmpTransId bigint primary key,
  EmpId bigint,
  InsertDt datetime,
  TransLabel varchar(50)
);
-- Rewards and penalties, training (OparateEmpRandp, OparateEmpTrain: Status 'N', 'C' once audited),
-- an employee's work history (OparateEmpWork).
create table EmpRandp (
  EmpRandpID bigint primary key,
  endflag varchar(1),
  Remark varchar(500),
  Status varchar(1),
  Updated datetime
);
create table EmpTrain (
  EmpTrainID bigint primary key,
  endflag varchar(1),
  Status varchar(1),
  Updated datetime
);
create table empWork (
  empworkid bigint primary key,
  empid bigint
);

-- Import declarations (OparateImport): the header, found by Customsdeclarationid (RetrieveRow, DelBill,
-- ClearDef/Setdef) and saved by ImportID, its goods lines (IniImportdetail's columns), the list's
-- views (v_z_customs_import: the declarations flagged 'I', as AddRow flags them) and what the list
-- joins: the port's records of a declaration and the logistics entries of an import.
create table BIZ_CUSTOMDECL (
  Customsdeclarationid bigint primary key,
  ImportID bigint, state varchar(10), createtime datetime, modifier int, modifytime varchar(30), decl_state int,
  flag varchar(10), invatt varchar(50), customsid varchar(50), creater varchar(50), note varchar(500), ia_flag varchar(1),
  message_type int, storetype varchar(20), storeid bigint, stationid varchar(50)
);
create table BIZ_CUSTOMDECL_GOODS (
  CustomsdeclarationgoodsId bigint primary key,
  Customsdeclarationid bigint, dealno int, ImportDetailID bigint, ImportID bigint, state varchar(10), oindex int,
  shoindex int, ctnertype varchar(20), num int, ctnertypename varchar(50), ctnerno varchar(20), weight varchar(20),
  note varchar(500), volume varchar(20)
);
create view v_z_customs_import as select * from BIZ_CUSTOMDECL where ia_flag = 'I';
create view v_z_customs_importdetail as select * from BIZ_CUSTOMDECL_GOODS;
create table v_s_portetpsrecord (
  costomsdeclarationid varchar(50), stationid varchar(50), opername varchar(50)
);
-- Also the source of a new road bill (OparateRoadBill.AddRow: outbound, with port, transport and trader).
create table v_z_customs_logiistics (
  importid bigint, logisticscode varchar(30), receiverregno varchar(50), receivername varchar(200),
  os_ie_type varchar(1), destnation_port varchar(50), traf_mode varchar(50), voyage_no varchar(50),
  trade_code_scc varchar(50), trade_name_en varchar(200), trade_name_cn varchar(200), trade_no varchar(50)
);

-- CIQ export checks (OparateExport): the header and its lines; ClearDef/Setdef set a line's regdefqty
-- by exreg01 and a column the caller names.
create table ciqexportchk (
  exportid bigint primary key,
  status varchar(10), exportno varchar(20), grosswt decimal(18,4), certinvqty decimal(18,4), certnum varchar(50),
  invqty varchar(20), cutaccqty varchar(20), custoqty varchar(20), lockstockqty varchar(20), regaccqty varchar(20),
  indefqty varchar(20), cutdefqty varchar(50), regdefqty varchar(20), createtime datetime
);
create table ciqexportchkdetail (
  exportdetailid bigint primary key,
  exportid bigint, status varchar(10), certifyitemno decimal(18,4), preitemno decimal(18,4), certpackqty decimal(18,4),
  usedqty varchar(20), netwt varchar(20), netunits varchar(20), conv varchar(20), usedunits varchar(20),
  regdefqty varchar(20), exreg01 bigint
);

-- Road bills (OparateRoadBill): the bill with its list, log and seal rows, the list's view, the
-- reviewers' marks (isRead) and the queue of messages to send (ReadyXml, ReReadyXml).
create table biz_intf_roadbill (
  RoadBillID bigint primary key,
  OS_IE_TYPE varchar(1), MESSAGE_TYPE varchar(10), creater bigint, state int, VALIDDATETIME datetime, createtime datetime,
  MSGSTATUS varchar(10), FLAG varchar(1), SYNCFLAG varchar(1), errcode varchar(10), WOPERATETYPE varchar(1),
  sendflag varchar(1) not null on conflict replace default 'N'
);
create table biz_intf_roadbilllist (RoadBillListID bigint primary key, RoadBillID bigint);
create table biz_intf_roadbilllog (RoadBillLogID bigint primary key, RoadBillID bigint);
create table biz_intf_roadbillseal (RoadSealDetailID bigint primary key, RoadBillID bigint);
create view v_z_customs_roadbill as select * from biz_intf_roadbill;
create table Biz_Layer_Visa (RoadBillID bigint);
create table biz_syncdata (
  CATEGORY varchar(20), BUSINESS_KEY bigint, ASSOCIATE_KEY varchar(10), CREATERTIME datetime, CREATER bigint,
  FLAG varchar(1), WOPERATETYPE varchar(1), CREATESTATE int, useraction int
);

-- External documents (BillLogic): header and goods lines. RetrieveRow and DelBill take only the
-- lines of type '102' and nothing the client writes sets it: a line is of type '102' unless told.
create table entry_bill_m (
  bill_m_id bigint primary key,
  bill_type varchar(10), bill_date varchar(20), bill_no varchar(50), bp_id bigint, some_no varchar(50),
  entry_ID varchar(50), themail_price varchar(50), dclr_ucc varchar(50), trade_ucc varchar(50), inout_date varchar(20),
  appr_date varchar(20), audit_by varchar(50), check_by varchar(50), input_by varchar(50), seal_by varchar(50),
  print_date varchar(20), file_no varchar(50), wrap_type varchar(10), ebank_batch varchar(50), e_batch varchar(50),
  sub_status varchar(10), ro_by varchar(50), country_id varchar(50), CodeTS varchar(50), gg_code varchar(50)
);
create table entry_bill_d (
  row_id bigint primary key,
  bill_m_id bigint, type varchar(10) default '102', goods_no bigint, one_price varchar(50), country_id varchar(50),
  CodeTS varchar(50), gg_code varchar(50), bill_d_pre_stockin_id bigint, stock_qty bigint, bill_d_qty bigint,
  prod_id varchar(50), in_unit varchar(20), custom_unit varchar(20), custom_ccy varchar(10), spqc varchar(200),
  custom_qty varchar(50), finance_id varchar(50), gg varchar(200), bill_amount varchar(50), sub_status varchar(10)
);
-- The customers (storebos_id) a restricted user may see the documents of (BillLogic.CreateWhere).
create table usercs (
  userid bigint,
  storebos_id bigint
);
-- A document's mails (BillLogic: DelBill, UpdateEmail), finance lines (Financial, DeleFeeRowList,
-- CanIfDeleRowList) and its approval row (isAuditing, SetAuditing).
create table billmcsamas (
  srcid bigint
);
create table billmcs (
  srcid bigint,
  emailstatus varchar(10)
);
create table financial_m (
  finance_id bigint,
  shpr_cons_id bigint,
  type varchar(10)
);
create table financial_d (
  id bigint,
  finance_id bigint,
  finance_m_id bigint,
  type varchar(10)
);
create table acquit_m (
  srcid varchar(50),
  type varchar(10),
  checkby varchar(50),
  status varchar(10)
);

-- Import bill documents (BorrowLogic); createtime holds the maker's name.
create table import_billdoc (
  ibilldocid bigint primary key,
  ibilldocnumber bigint, signdate varchar(20), serverstatus varchar(10), initdate datetime, totalcharges double,
  customno double, llorg varchar(100), createtime varchar(50), bankaccount varchar(50), legalqty varchar(50),
  dump1 varchar(50), dump2 varchar(50), custombrants varchar(50), weight varchar(50), taxcode varchar(50),
  brandid varchar(100), others varchar(200), inspectiondate varchar(20), totalweight double, totalpackage double
);

-- Transfers (TurnMoneyLogic); Istate 0 marks a deleted one.
create table T_TurnMoneyMain (
  IID bigint primary key,
  Icompanyid varchar(10), Iadddatetime datetime, Idatetime datetime, Istate int, Iusercode int,
  Ioutcheck1 varchar(50), Iauditingtime varchar(23), Iauditinger varchar(50), Ioutcheckledger varchar(50),
  Iremarks varchar(200), Ibillno varchar(50), Istatus varchar(10), Iincheck1 varchar(50), Iincheckledger varchar(50),
  Iassociatedbill varchar(50), Iauditing varchar(10)
);

-- Other fees (OtherfeeLogic): the bill and its items (deleted 1 marks a deleted one), the fees
-- confirmed on it (AuditRowList), and the lookups RetrieveRowList joins.
create table MT_OTHERFEE (
  billid bigint primary key,
  billstatus varchar(10), indate varchar(20), outdate varchar(20), checkflag int, deleted int, userid varchar(50),
  customno varchar(50), shipname varchar(100), customid varchar(50), phone varchar(50), shipid varchar(50),
  feeid varchar(50), billno varchar(50), Port varchar(50), linkman varchar(50), email varchar(100), operatorid bigint
);
create table MT_OTHERFEE_ITEM (
  billitemid bigint primary key,
  billid bigint, billstatus varchar(10), deleted int, remark varchar(200)
);
create table BS_Otherfee (
  billid bigint,
  feename varchar(100), amount numeric, currency varchar(10), confirmflag varchar(1)
);
create table mt_custom (
  billid bigint primary key,
  billno varchar(50)
);
create table mt_ship (
  shipid bigint primary key,
  name varchar(100)
);
create table user_info (
  userid bigint primary key,
  shortname varchar(50),
  realname varchar(50)
);

-- Returns (ReturnBill): the return and its lines; ischeck 1 marks an audited one.
create table J_Return_M (
  RetrunM_ID bigint primary key,
  Importer bigint, Remark varchar(200), Status varchar(10), ApplyDate datetime, IsAccord int, IsTrace int,
  ReturnReason varchar(200), ImporterName varchar(50), AccordReason varchar(200), GoodsAdress varchar(200),
  FinancialNo varchar(50), BillNo varchar(50), DriverInfo varchar(100), CarInfo varchar(100), GoodsAdressBe varchar(200),
  OutPort varchar(50), EntPorttime varchar(20), ischeck int
);
create table U_Return_List (
  ReturnList_ID bigint primary key,
  RetrunM_ID bigint, CustomerSchedule_ID bigint, Status varchar(10), IsTrace int, InPort int, InPortReqdate int,
  Goods varchar(50), CustomerNo varchar(50), FinancialNo varchar(50), Reqid bigint, SendBill varchar(50), IsAccord int,
  RuleReason varchar(200), RuleReasoncustomer varchar(200), Dicstorewarehouseid bigint, Furwardingcompanyid bigint,
  Dictransitorwarehouseid bigint
);

-- CustomsLogic, SQL Server side (issue 18).
-- Cross-border orders and their goods lines (CustomsLogic.cs and CustomsLogic.Handbook: Handbook*,
-- CusTmss): lines with comefrom 'CK' and 'DK'. The same customs table holds the supply-chain
-- declarations of CustomsLogic.SupplyChain (CsProfit, CustomsDetail, InOutRelation, ComputeDate,
-- SetCwStatus), keyed by customid.
create table customs (
  customs_id bigint, customs_type varchar(20), customs_code varchar(50), last_update_date datetime,
  customid bigint, customsid varchar(50), contractno varchar(50), gdsseqno varchar(20), is_in_out varchar(10),
  customstypename varchar(50), orderdate datetime, consigncompany varchar(200), contractmain varchar(200), curryrate decimal(18,4),
  stockdate datetime, goodscode varchar(50), goodsmodel varchar(200), goodsname varchar(200), goodscolor varchar(50),
  country varchar(50), flowcode varchar(20), flowdescription varchar(200), qtygoods decimal(18,3), unitcode varchar(20),
  unitname varchar(20), declaremoney decimal(18,2), unitprice decimal(18,4), customsprice decimal(18,4), declprice decimal(18,4),
  licenseno varchar(50), licensedate datetime, decldate datetime, remark varchar(500), useremail varchar(100),
  username varchar(50), custstate varchar(20), firsid bigint, mainid bigint, agentid bigint, agentname varchar(200),
  sleevedecl varchar(10), mainfeenum decimal(18,2), qtygoodsgfirst decimal(18,3), goodsfeenum decimal(18,2),
  agentfeenum decimal(18,2), mainfeenoagent decimal(18,2), onefee decimal(18,2), goodsfeerecstate varchar(10),
  goodsfeepaystate varchar(10), enggoodsfee decimal(18,2), firstrecstate varchar(10), firstpaystate varchar(10),
  declexrate decimal(18,4), declarecost decimal(18,2), grossproceeds decimal(18,2), productpay decimal(18,2),
  buycarriage decimal(18,2), buytax decimal(18,2), labourcharges decimal(18,2), freightcharges decimal(18,2),
  softservice decimal(18,2), elecfinance decimal(18,2), portforeigncost decimal(18,2), agencyservice decimal(18,2),
  otherfee decimal(18,2), handlingcosts decimal(18,2), borrowitems decimal(18,2), advanceotherfee decimal(18,2),
  profit decimal(18,2), declaregross decimal(18,2), isbest varchar(1), isnotgoal varchar(1), isclearcustoms varchar(1),
  auditstatus varchar(10), qtygoodsfirst decimal(18,3), firstafterconvert decimal(18,2), normaltime varchar(50),
  mustfqgoodstotal decimal(18,2), mainfeegoodstotal decimal(18,2), exceedfee decimal(18,2), printpaperdate datetime,
  isbacktax varchar(1), customs_status varchar(20), customs_status_time varchar(50), customs_status_recorder varchar(50),
  -- The Oracle declaration (CustomsLogic.DeclarationXml, keyed by CU_CUSTOMSID), the single-window
  -- head that EndorsementVerification checks, and the manifest columns of
  -- CustomsLogic.EndorsementAndManifests (keyed by customsid).
  CU_ID bigint, CU_CUSTOMSID bigint, CU_BILLNO varchar(50), CU_STATE varchar(20), CU_FUNDAT datetime,
  CU_BONDINVTNO varchar(50), CU_PUTFILES varchar(10), CU_PUTFILESDATE datetime, CU_CUSTOMSCODE varchar(20),
  CU_SCECP varchar(10), NOTE varchar(200), NOTEPACK varchar(200), INWARDGZINFO varchar(200),
  DCLARE_TYPE varchar(10), SEND_ENT_NAME varchar(200), SEND_CITY_ENT_ID varchar(20), RECEIVE_ENT_NAME varchar(200),
  RECEIVE_CITY_ENT_ID varchar(20), AGENT_ENT_NAME varchar(200), DECL_PD_NAME varchar(200), OP_OP_NAME varchar(200),
  CUSTOMS_NO varchar(50), DCDN_NO varchar(50), YF_CUSTOMS_NO varchar(50), WF_CUSTOMS_NO varchar(50),
  SEND_CITY_ENT_NAME varchar(200), DECLARE_PIN_CORP_CNAME varchar(200), DECLARE_PIN_CORP_ECODE varchar(50),
  FCS_CUSTOMS_NAME varchar(100), DESP_DATE datetime, CUSTOMS_FLAG varchar(10), DECLCPT_CODE varchar(50),
  DECL_ORIGINAL_NEED varchar(10), CLIENT_SEQ_NO varchar(50), FAIL_XML varchar(4000), AGENT_ENT_CODE varchar(50),
  OP_CORP_CODE varchar(50)
);
create table customs_detail (
  customs_detail_id bigint primary key, customs_id bigint, "1ea02430_e363_4e21_9f69_0ce98e886c33" bigint, object_id bigint,
  index_no int, comefrom varchar(10), table_type bigint, calculation_parameter varchar(200), customs_detail_type_object_id varchar(50),
  customs_code varchar(50), main1 varchar(200), main2 varchar(200), main3 varchar(200), main4 varchar(200), main5 varchar(200),
  main6 varchar(200), main7 varchar(200), main8 varchar(200), main9 varchar(200), main10 varchar(200), main11 varchar(200),
  main12 varchar(200), main13 varchar(200), main14 varchar(200), main15 varchar(200), attribute01 varchar(200),
  attribute02 varchar(200), attribute04 varchar(200), attribute05 varchar(200), attribute06 varchar(200), attribute07 datetime,
  attribute08 varchar(200), attribute09 varchar(200), attribute10 varchar(200), attribute11 varchar(200), attribute12 datetime,
  attribute13 varchar(200)
);

-- CS_Customs declarations (CustomsLogic.Declarations): the header, its goods lines, trucks, bills, dates,
-- the companies it is shown to (CS_CustomsForPerm; a user's company in AppUserPower), fees,
-- contracts and truck numbers; companies and trucks for the names InsertRow shows.
create table CS_Customs (
  sId bigint primary key, sDocType varchar(10), sCoId varchar(50), sIvDoc varchar(50), sCarDocNo varchar(50),
  sTruckNo varchar(50), sTrailerNo varchar(50), sDrvName varchar(50), sDrvID varchar(50), sDrvCellPhone varchar(50),
  sDueDate datetime, sCustomNo varchar(50), sCustomPlace varchar(50), iPortType int, sCiqEntryId varchar(50),
  iCiqEntryIdUnion int, iDeclType int, sCustomFileNo varchar(50), sCiqFileNo varchar(50), sKindFileNo varchar(50),
  sCustomFileName varchar(100), sPortCode varchar(50), sAgencyName varchar(200), sEmsNo varchar(50), sContrNoMachine varchar(50),
  sOwnEmsNo varchar(50), sOwnContrNo varchar(50), sBillNo varchar(50), sTranCorp varchar(200), sTranName varchar(200),
  dValueRmb decimal(18,2), dValueUsd decimal(18,2), sBondAured varchar(50), sMabd varchar(50), sAuditMan varchar(50),
  sAuditDate varchar(50), dDutyRmb decimal(18,2), dTaxRmb decimal(18,2), dClearingCharge decimal(18,2),
  dPaidAnyDutyCharge decimal(18,2), dTariffRewrite decimal(18,2), sTariffRewriteCurr varchar(10), dScExRate decimal(18,4),
  sCostHouse varchar(50), sPlaceTrade varchar(50), sGoodsGroup varchar(50), sGoodsBrand varchar(50), sGoodsSpecifi varchar(200),
  sGoodsWeight varchar(50), sBondArea varchar(50), sGoodTrademark varchar(50), sGoodsModel varchar(200), sTaxrebateType varchar(50),
  sClearanceType varchar(50), sPortTran varchar(50), sCusTran varchar(50), sCiqTran varchar(50), dLimitDate datetime,
  sCheckCustoms varchar(50), sCheckStorage varchar(50), sCiqCheckAll varchar(10), sCusCheckAll varchar(10),
  iStatus int, iIfGear int, iIfOnBill int, sDelFlag varchar(1), dInputDate datetime, dActDate datetime,
  iSzType int, iSzFlag int, iSzFusType int, dGearFee decimal(18,2), sGearCoId varchar(50), dOtherFee decimal(18,2),
  sOtherCoId varchar(50), dCoFee decimal(18,2), sCoCoId varchar(50), dGeneralFee decimal(18,2),
  sCreatedBy varchar(50), sCreatedName varchar(50), dCreated datetime, sUpdatedBy varchar(50), dUpdated datetime, sMark varchar(500)
);
create table CS_Company (
  sCoId varchar(50) primary key, sCoName varchar(200), sDrvName varchar(50), sDrvID varchar(50), sDrvCellPhone varchar(50)
);
create table CS_Truck (sTruckNo varchar(50) primary key, sOilYear varchar(4), sOilMonth varchar(2));
create table CS_Customsdetail (
  sId bigint primary key, sCustomsId bigint, sTruckNo varchar(50), iOperator int,
  I_EDOC_CODE_D varchar(50), ACCENDENCE_ID varchar(50), I_GOODS_NO varchar(50), I_GOODS_NAME varchar(200),
  I_GOODS_SPEC varchar(200), I_SOURCE_CODE varchar(50), I_SOURCE_NAME varchar(200)
);
create table CS_Customsstruck (sId bigint primary key, sCustomsId bigint, iOperator int);
create table CS_Customsbill (sId bigint primary key, sCustomsId bigint, iOperator int);
create table CS_InputDate (sId bigint primary key, sCustomsId bigint);
create table CS_CustomsForPerm (sId bigint primary key, sCustomsId bigint, sCoCoId varchar(50));
create table CS_CustomsFee (sId bigint primary key, sCustomsId bigint);
create table Cs_Contrac (sId bigint primary key, sCustomsId bigint);
create table Cs_TruckSN (sId bigint primary key, sCustomsId bigint);
create table AppUserPower (AppUserId varchar(20), sCoId varchar(50));

-- The session's code table (CallService.GetOrgInfo loads it into Var.SysCodeTable for
-- CustomsLogic.Codeview/Codename and DataToCode): a code's type, its id and its name.
create table uf_tab_syscode (codetype varchar(50), codeid varchar(50), codename varchar(200));

-- Fee records (CustomsLogic.RetrieveFeeList, ComputAmt sums amt1..amt13 into the totals).
create table BASE_CUSTOMS_COST_RECORD (
  Invoice_no varchar(50), chargedtype varchar(20),
  amt1 decimal(18,2), amt2 decimal(18,2), amt3 decimal(18,2), amt4 decimal(18,2), amt5 decimal(18,2), amt6 decimal(18,2),
  amt7 decimal(18,2), amt8 decimal(18,2), amt9 decimal(18,2), amt10 decimal(18,2), amt11 decimal(18,2), amt12 decimal(18,2),
  amt13 decimal(18,2), SUB_TOTAL_AMT decimal(18,2), SUB_TOTAL_AMT2 decimal(18,2), TOTAL_AMT decimal(18,2),
  Total_amt2 decimal(18,2), AMT90 decimal(18,2)
);
-- Goods (CustomsLogic.GoodsNoCount/GoodsNameCount/SelectGoods*/SelectRows): PT_KP_GOODINFO_M the catalogue
-- (pd01 number, pd02 name, pd04 type, the bill that brought it; the named columns are those CopyRows
-- copies), pt_kp_gys the suppliers; GET_PT_KP_SAMPLE_M is the catalogue with its supplier, as
-- SelectGoods' union reads the two alike.
create table PT_KP_GOODINFO_M (
  pd01 varchar(50), pd02 varchar(200), pd04 varchar(20), pd05 varchar(50), pd07 varchar(50), pd41 varchar(50),
  billid bigint, billdate datetime, Valid_Ind varchar(10),
  商品料号 varchar(50), 中文名称 varchar(200), HSCODE编码 varchar(20), 申报要素 varchar(500), 备案序号 varchar(20),
  HS完整编码 varchar(20), 报关单位 varchar(20), 规格型号 varchar(200), 品牌 varchar(100), 款号 varchar(50), 颜色 varchar(50), 币制 varchar(10),
  单价 decimal(18,4), 数量 decimal(18,3), 总价 decimal(18,2), 货名 varchar(200), 产地 varchar(50), HS备案号 varchar(50),
  应缴税金 decimal(18,2), 法定单位 varchar(20), 法定数量 decimal(18,3), 第二单位 varchar(20), 备注 varchar(500),
  第二数量 decimal(18,3), 用途 varchar(50), 征免方式 varchar(50), 最终目的国 varchar(50), 成交方式 varchar(20), "0" varchar(50)
);
create table pt_kp_gys (cpb01 varchar(50), cpb07 varchar(200));
create view GET_PT_KP_SAMPLE_M as select a.*, b.cpb07 from PT_KP_GOODINFO_M a left outer join pt_kp_gys b on a.pd01 = b.cpb01;

-- Supply chain (CustomsLogic.SupplyChain). The server's other databases ([scmdata].[dbo].x, [list].[dbo].x) are
-- one name each here (the stand-in drops the prefix): contract items and stock, contracts, goods in and
-- out, and the tables its functions read: f_goodstype (goods_type), f_attro_name (attro), f_flowcode (flow).
create table capa_item (item_no varchar(50), gds_seq_no varchar(20), capa_subtype varchar(20));
create table capa_stock (goods_code bigint, stock_places bigint, track_code bigint, stock_count decimal(18,3));
create table Contract (contractno varchar(50), CreateUser varchar(50), createtime datetime);
create table T_opendata00 (Username varchar(50), OwnerID varchar(50));
create table inoutrelation (contractgoodid bigint);
create table contractgoods (contractgoodid bigint, contractno varchar(50), gdsseqno varchar(20));
create table in_out (in_out_cd varchar(10), in_out_name varchar(50));
create table checkresult (customid bigint, checkresult varchar(20));
create table goods_type (goodscode varchar(50), goodstype varchar(50));
create table attro (attro_cd varchar(20), attro_name varchar(50));
create table flow (flowcode varchar(20), flowname varchar(50));
-- A declaration's events (customsta), its order, finance staff (cw1), lateness (QT_CWConLates).
create table customsta (customid bigint, type varchar(20), address varchar(200), time datetime);
create table ordermain (contractno varchar(50), handno varchar(50), CreateTime datetime, CreateUser varchar(50));
create table cw1 (username varchar(50), cwname varchar(50));
create table QT_CWConLates (customid bigint, result varchar(50), senttimelength varchar(20), istatustime varchar(50));
create table StatisticsTable (customid bigint, invoiceno varchar(50));
-- Order fees and their types; FeetList is the two joined.
create table ordersfee (
  FeeTypeID bigint, is_in_out varchar(10), CreateUser varchar(50), CreateTime datetime,
  tcl_Consignee varchar(50), tcl_Users_id bigint
);
create table feetype (FeeTypeID bigint, feetype varchar(50));
create view FeetList as select ordersfee.*, feetype.feetype from ordersfee join feetype on ordersfee.FeeTypeID = feetype.FeeTypeID;

-- Overseas logistics (CustomsLogic.OverseasLogistics): unshipped waybills by their unique code, customers,
-- senders and receivers (office_log), bills to merge (Reconciliation).
create table OVERSEAS_UNSHIPPED_DETAILS (
  Uniquementcode varchar(50), DocDate datetime, AgentNames varchar(200), Kind varchar(200), office_description varchar(200),
  office_tel varchar(50), office_license varchar(200), Remark varchar(500), DocWeight decimal(18,3), DocVolume decimal(18,3),
  clientno varchar(50), fd_clientno varchar(50), HoudaiCode varchar(20), NARCode varchar(20), portscode varchar(20),
  OrderNo varchar(50), FlightDate datetime, ArriveDate datetime, DocPiece int, Terms varchar(50), Mop varchar(50),
  ClientBrk varchar(50), downloadurl varchar(200), ishaveorg varchar(1), TackingKind varchar(50)
);
create table Client (
  Clientno varchar(50), ChildSonClientNames varchar(50), tcl_servicetype int, type int, tcl_auditstatus int,
  customs_declare_clientno varchar(50), customs_declare_fd_clientno varchar(50), baoguanweight decimal(18,3),
  baoguanvolume decimal(18,3), customcurrency varchar(10), customfee decimal(18,2), customkind varchar(50),
  customnumber varchar(50), declarecontent varchar(200), declareelement varchar(500)
);
create table office_log (
  office_description varchar(200), office_license varchar(200), office_tel varchar(50), office_other varchar(500),
  office_type1 int, tcl_auditstatus int, TCL_Auditing datetime
);
create table Reconciliation (
  tcl_reconciliationid bigint, Statusid int, Remove int, IsPayment int, State varchar(20)
);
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
-- Declaration XML, receipts and manifests (CustomsLogic.DeclarationXml, ReceiptStatus,
-- BondedInventory, ManifestCheck and EndorsementAndManifests, OparateXML; the server's SingleXML,
-- CustomsXML and InsertDecMarkLob). The declaration is a customs row (its columns above); customsentry
-- holds its goods (cen_cu_id = cu_id). Upper-case names, as Oracle gives them: the XML writers name
-- elements after the columns and compare some names by case.
create table CUSTOMSENTRY (
  CEN_ID bigint, CEN_CU_ID bigint, CEN_GNO int, CEN_CODETS varchar(20), CEN_GNAME varchar(200),
  CEN_QTY decimal(18,4), CEN_UNIT varchar(20)
);
-- Port names (BecomeCustoms), the declaration rule (taskcustomsparm), the work log isDeclare/isRead read.
create table PORT (
  PO_OLDCODE varchar(20), PO_FILENAME varchar(100)
);
create table TASKCUSTOMSPARM (
  TASK_KEY varchar(50), DCU_VALUE varchar(200)
);
create table WORKWAREALL (
  RECORD_ID varchar(50), WORK_NAME varchar(100), DATE_TIME datetime, NOTE_TEXT varchar(500), STATUS varchar(1)
);
-- The messages ReadyXml readies for a declaration (customsxml, its goods in gcodexmlinfo), ReReadyXml
-- removes and InCustomsXmlList lists with the signing enterprise, the state's name and the verifying office.
create table CUSTOMSXML (
  CUSTOMSXML_ID bigint, CUSTOMSXML_CUSTOMSID bigint, CU_CUSTOMSID bigint, CUSTOMSXML_SN varchar(50),
  CUSTOMSXMLTYPE varchar(10), ACTIONTYPE varchar(10), SOFTRESPONSECODE varchar(20), SOURCECODE varchar(20),
  TARGETCODE varchar(20), SERVICEORG varchar(20), RSAORGCODE varchar(20), OPERATORDATE datetime, VERIFY_FLAG varchar(1),
  XMLDESC varchar(500), STARTUPDATE datetime, STARTUPBILLNO varchar(50), RESPONSEDATE datetime, RESPONSEBILLNO varchar(50),
  DECLREQUEST varchar(200), DECLRESPONSE varchar(200), CHECKREQUEST varchar(200), CHECKRESPONSE varchar(200),
  ONECACCEPT varchar(200), MESSAGEBUSINESSTYPE varchar(10)
);
create table GCODEXMLINFO (
  CUSTOMSXML_CUSTOMSID bigint, GNO int, CODETS varchar(20), GNAME varchar(200), QTY decimal(18,4), UNIT varchar(20)
);
create table RSAORGINFO (
  RSAORGCODE varchar(20), RSAORGNAME varchar(200)
);
create table DICT_OPTIONMAP (
  OPGROUPNAME varchar(50), OPVALUE varchar(20), OPNAME varchar(100)
);
create table VERIFYORGINFO (
  ORGCODE varchar(20), ORGNAME varchar(200)
);
-- The tables of a merged declaration (CustomsXML, OparateXML.WriteToSwXml), by customsid; a goods
-- line's goods and marks by its customsdetailid; links, licences and stored attachments (InsertDecMarkLob)
-- by the declaration as customsdetailid. tb_decmaindata, tb_decdata and tb_markdata also give the
-- road manifest's lines (CreateRoadXml).
create table TB_DECMAINDATA (
  CUSTOMSID bigint, CUSTOMSDETAILID bigint, GDSEQNO int, CODETS varchar(20), ORIGINCOUNTRY varchar(50),
  PURPOSEORGCN varchar(100), COUNT int, CURR varchar(20), GQTY decimal(18,4), DESTCOUNTRY varchar(50), BRAND varchar(100)
);
create table TB_DECDATA (
  CUSTOMSDETAILID bigint, GDSEQNO int, SUBGDSEQNO int, GNAME varchar(200), PRICE decimal(18,4), CURR varchar(20),
  QTY decimal(18,4), QTYCODE varchar(20), UNIT varchar(20)
);
create table TB_MARKDATA (CUSTOMSID bigint, CUSTOMSDETAILID bigint, MARKNO varchar(50), MARKCNNAME varchar(100));
create table TB_DECINVOICE (CUSTOMSID bigint, INVOICENO varchar(50));
create table TB_DECHEAD (CUSTOMSID bigint, TRADENAME varchar(200), OWNERNAME varchar(200));
create table TB_COP (CUSTOMSID bigint, COPCODE varchar(50), COPNAME varchar(200));
create table TB_DECMINUFACT (CUSTOMSID bigint, MINUFACTNAME varchar(200));
create table TB_DECPACK (CUSTOMSID bigint, PACKTYPE varchar(50), PACKNUM int);
create table TB_DECPAYWAY (CUSTOMSID bigint, PAYWAY varchar(50));
create table TB_DEVICES (CUSTOMSID bigint, DEVICENAME varchar(200));
create table TB_ATTACH (CUSTOMSID bigint, FILENAME varchar(200));
create table TB_INVENTORY (CUSTOMSID bigint, INVTNO varchar(50), GNO int);
create table TB_INVENTORYHEAD (CUSTOMSID bigint, INVTNO varchar(50), IEFLAG varchar(1));
create table TB_INVENTORY_DBLIMIT (CUSTOMSID bigint, DOCUCODE varchar(20));
create table TB_INVENTORY_DBLOB (CUSTOMSID bigint, LOBNAME varchar(200));
create table TB_LOGDECALEHEADDATA (LOGDECALE_ID bigint, DECD_ID bigint);
create table TB_LOGDECALEDATA (
  LOGDECALE_ID bigint, RELATIONCODE varchar(10), RELATIONNAME varchar(200), RELATIONCOUNTRY varchar(50),
  TRADECODE varchar(50), TRADENAME varchar(200)
);
create table TB_DECCOPLIMIT (CUSTOMSDETAILID bigint, LICENSENO varchar(50));
create table TB_DECMARKLOB (CUSTOMSDETAILID bigint, FILENAME varchar(200), LOBDATA blob);
-- Code tables the XML writers map names to codes with (OparateXML.GetCodeNo reads base_db.t_cod_codes).
create table T_COD_CODES (
  CODESTYPE varchar(50), CODESNAME varchar(100), CODESNO varchar(20), EFFECTIVEFLAG varchar(1)
);
-- Road declarations and their receipts (.8, .9): the declaration base with the manifest's head
-- (CreateRoadXml), its status history, guarantees, filters, fee trucks, business numbers, inventories.
create table RL_DECLAREBASE (
  R_DECLAREID bigint, R_ROADBILLID bigint, R_CUSTOMSBILLID varchar(50), R_PAGECOUNT int, R_CUSTOMSTYPE varchar(10),
  R_OPSTATUS varchar(10), R_CUSTOMSINDATE varchar(50), R_MOMO varchar(500), R_DECLARESEQNO varchar(50), R_MRN varchar(50),
  R_LIMITTIME datetime, R_PASSDATE datetime, R_CADID varchar(50), R_ENTRYBILLID varchar(50), R_UPDATETIME varchar(20),
  R_BILLTYPE varchar(10), R_CHECKFLAG varchar(10), R_ECLISTSTATUS varchar(50), D_LASTUPDATE varchar(23),
  R_CUSTOMSINPUTTIME varchar(23), MESSAGESENDER varchar(50), CUSTOMSMASTER varchar(50), DECLTIME varchar(23),
  CUSTOMBILLTYPE varchar(50), CUSTOMBILLPCNO varchar(50), AGENTHSCODE varchar(50), TRADENAME varchar(200),
  TRADECOUNTRY varchar(50), AGENTNAME varchar(200), CONTAINOUTERSTOTAL int, CURR varchar(20), OWNERCODE varchar(50),
  OWNERNAME varchar(200)
);
create table SL_DECLARESTATUS (
  R_BASEID varchar(20), R_DECLARESEQNO varchar(50), R_OPSTATUS varchar(10), R_APPCODE varchar(50), D_DATE datetime
);
create table SL_RESTATUS (R_CUSTOMSID varchar(50), R_DECLARESEQNO varchar(50), R_MOMO varchar(500));
create table RL_LISTBOND (
  R_LISTID bigint, R_DECLAREID bigint, R_APPCODE varchar(50), R_ENTRYBILLID varchar(50), R_LIMITTIME datetime,
  R_EVENTWINID varchar(50), R_BROKERWINID varchar(50)
);
create table SL_FILTER (R_DECLAREID varchar(50), R_TYPE varchar(10), R_STATE varchar(1));
create table RL_DECLARESTATUS (
  R_ID bigint, R_CUSTOMSID varchar(50), R_OPSTATUS varchar(10), D_DATE varchar(23), R_MOMO varchar(500),
  R_OPERATENO varchar(50), R_OPTIME varchar(23)
);
create table B_OPQUERY (R_DECLAREID bigint, R_CUSTOMSBILLID varchar(50), R_OPSTATUS varchar(10));
create table SL_CUSTOMSTRUCK (R_CUSTOMSTRUCKID varchar(50), R_CUSTOMSTYPE varchar(10), R_TRUCKNO varchar(50));
create table T_BUSINESSCODE (
  ID bigint, CUSTOMSID varchar(50), CREATOR varchar(50), BUSINESSID varchar(50), CORPNO varchar(10),
  OPERATIONTYPE varchar(10), STARNO int
);
create table T_BILLINVT (
  CUSTOMSID varchar(50), INVTNO varchar(50), CUSETRY_TYP varchar(10), CUSETRY_ID varchar(50), COMB_LINK_NO varchar(50)
);
create table T_BILLHEAD (ID varchar(50), CUSTOMSID varchar(50), INVT_STATUS varchar(10), HD_FLAG varchar(1), IE_FLAG varchar(1));
-- Manifests (.11): a declaration's transport (trucks), its goods lines for EndorsementVerification,
-- the declaring businesses, receipts not passed (SendRpt), its electronic documents.
create table CUSTOMSTRANSPORT (
  CUSTOMSTRANSPORTID bigint, CUSTOMSID bigint, VEHICLE_TYPE varchar(50), VEHICLE_WEIGHT_CONTENT decimal(18,3),
  CURRY_NUM_CONTENT decimal(18,3), WRAP_NO_CONTENT varchar(10), CONSIGN_NO varchar(50), RECPT_CUSTOMS_NO varchar(50),
  RECPT_CUSTOMS_EDECL_NO varchar(50), FRAME_NO varchar(50), ENGINE_NO varchar(50), VEHICLE_NO varchar(50),
  REGISTER_NO varchar(50), WRAP_TYPE varchar(50), CUS_VEHICLE_SIZE varchar(50), CYLINDER varchar(50),
  MANUFACTURER varchar(200), VEHICLE_MODEL varchar(100)
);
create table CUSTOMSGOODS (
  CUSTOMSID bigint, LINE_NO int, ITEM_NO varchar(20), VERSION_NO varchar(50), ENGLISH_NAME varchar(200),
  DECL_PART_NAME varchar(200), GQTY decimal(18,4), PRICE varchar(20), TOTAL decimal(18,4), TRADE_CURR varchar(20),
  GUNIT varchar(20), USD_TOTAL varchar(20), DUTY_AMT decimal(18,4), FOB varchar(20), FREIGHT decimal(18,4),
  INSUR varchar(20), OTHER_CHARGES varchar(20), DECL_TOTAL varchar(20)
);
create table BUSINESS (BUSINESS_CODE varchar(50), NAME varchar(200));
create table NOHTML_UNPASSRPT (CUSTOMSID bigint, CUSTOMS_NO varchar(50), RPT_TEXT varchar(500));
create table EDOC_RELATION (CUSTOMSID bigint, EDOC_CODE varchar(50));
-- The message states (dict_optionmap 'stateverify'): ReadyXml readies a message in state 0.
insert into dict_optionmap (opgroupname, opvalue, opname) values ('stateverify', '0', '待申报');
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

-- HS-code lookups (GetWebData): DeclareItem keeps each looked-up code (DataContent*: a row whose
-- AddDate is within 360 days answers again); V_OP_DeclareItem is the items as InsertRow/RetrieveRow
-- read them (InsertRow takes DeclareItem's id); PDCIQno names the CIQ codes (GetPdDesrible).
create table DeclareItem (
  DeclareItemid bigint primary key,
  DeclarememoNo varchar(50),
  Islocal int,
  AddDate datetime,
  DeclareItemHsCode varchar(20),
  DeclareItemGoodsNo varchar(200),
  DeclareItemGoodsSpec varchar(500),
  DeclareItemPrice varchar(50),
  DeclareItemTotal varchar(50),
  DeclareItemQty2 varchar(50),
  DeclareItemExistOrigin varchar(50),
  DeclareItemGoodsOriginDesc varchar(50),
  DeclareItemGoodsWeightDesc varchar(50),
  DeclareItemTaxKind varchar(50),
  DeclareItemTaxQty varchar(50),
  DeclareItemVatDesc varchar(50),
  DeclareItemDutyDesc varchar(50),
  Declareitemtarifftype varchar(50)
);
create view V_OP_DeclareItem as select * from DeclareItem;
create table PDCIQno (CIQno varchar(20), pddesrible varchar(200));
-- The HS-code service stand-in's own table (stubs/server/HsService.cs): a code, its CIQ suffix, and
-- the values under the names its JSON gives them.
create table hs_code (
  HSCode varchar(10) primary key, CiqCode varchar(3), ProdName varchar(200), ProdUnits varchar(100),
  Price varchar(50), Qty_Requirement varchar(50), OriginEdgtTypeCode varchar(10), OriginEdgtType varchar(50),
  VatRate varchar(10), ImTaxRate varchar(10), ReciprocalTaxRate varchar(10), GeneralTaxRate varchar(10),
  MfnTaxRate varchar(10), LdcTaxRate varchar(10), SuperviseCondition varchar(20)
);
insert into hs_code values ('0101210010', '101', '改良种用濒危野马', '1:千克;2:头', '', 'AB', '1', 'MADE IN CHINA',
  '9', '0', '0', '0', '0', '0', 'AFEB');
insert into hs_code values ('0901210000', '999', '未浸除咖啡碱的已焙炒咖啡', '1:千克', '', '', '1', 'MADE IN CHINA',
  '13', '15', '10', '80', '15', '0', 'AB');
