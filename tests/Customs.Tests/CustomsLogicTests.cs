/*
 * Tests CustomsLogic as the forms call it. It covers a handbook order whose goods are added and
 * copied, a CS_Customs declaration saved across its nine tables and deleted, list filters by sales
 * role and company, code lookups, fees with their totals, goods searches, contracts with their
 * stock and fees, bond inventory status moves, and an overseas waybill filled from its unique
 * code. Each test puts its own rows in with Run, then calls the logic and compares the returned
 * columns. Var.SalesRole is reset in finally, because Var is shared by every test in the
 * collection.
 */
using System;
using System.Data;
using System.Linq;
using customs_bll;
using GlobaVariable;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // CustomsLogic's SQL Server side (issue 18), called as a form would call it, behind the licence
    // check (Login answers 99, then GetOrgInfo), on rows of its own (ids 918xxx, names I18...).
    [Collection("server")]
    public class CustomsLogicTests
    {
        /// <summary>
        /// The service that LoggedIn returned, so it carries the session. Tests use it for Run and
        /// for reading rows back directly.
        /// </summary>
        readonly CallService cs;
        readonly CustomsLogic logic = new CustomsLogic();

        public CustomsLogicTests(ServerFixture server)
        {
            // Logging in comes before any CustomsLogic call, since every call sits behind the
            // licence check.
            cs = LoggedIn();
        }

        void Run(params string[] sql)
        {
            // Each statement must change at least one row and is itself the assertion message, so
            // a seed that hits nothing fails the test at once.
            foreach (string s in sql) Assert.True(cs.ExcStr(s) > 0, s);
        }

        static string[] Column(DataTable t, string name)
        {
            // Values go through ToString, so numbers, strings and nulls (empty) all compare as
            // text.
            return t.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        // An order's goods: a line put in, the selected goods added to it and copied, saved with a
        // number, read back and listed.
        [Fact]
        public void Order_GoodsAreAddedCopiedAndSaved()
        {
            Run("insert into customs (customs_id, customs_type, last_update_date) values (918001, 'I18', '2024-05-06')");
            DataSet order = logic.HandbookRetrieveRow(918001);
            DataTable lines = order.Tables[1];
            // Returns the index of the new line, which is the line the goods are then added to.
            int at = logic.HandbookInsertDetailRow(lines, 918001, 0, 0, "CK");

            DataTable goods = new DataTable();
            // IniCustomsdetail gives the table the detail columns. entry_date and goods_code are
            // added on top as sources for the values checked after saving.
            logic.IniCustomsdetail(goods);
            goods.Columns.Add("entry_date");
            goods.Columns.Add("goods_code");
            goods.Rows.Add(goods.NewRow());
            goods.Rows.Add(goods.NewRow());
            goods.Rows[0]["main1"] = "Tea"; goods.Rows[0]["goods_code"] = "I18-G1"; goods.Rows[0]["entry_date"] = "2024-05-01";
            goods.Rows[1]["main1"] = "Silk"; goods.Rows[1]["goods_code"] = "I18-G2"; goods.Rows[1]["table_type"] = 3L;
            // Two selected goods make two lines, and the saved order holds only two. The inserted
            // line is therefore taken by the first of them rather than left empty.
            Assert.Equal(2, logic.HandbookAddGoods(lines, lines.Rows[at], 918001, at, goods.Select(), "CK"));
            // The save gives the order a customs_code made of the type, today's date and a
            // sequence.
            Assert.True(logic.HandbookSaveData(order, "I18") > 0);

            DataSet back = logic.HandbookRetrieveRow(918001);
            Assert.StartsWith("I18" + DateTime.Now.ToString("yyyyMMdd"), back.Tables[0].Rows[0]["customs_code"].ToString());
            DataTable saved = back.Tables[1];
            // Each goods_code lands in main10, read back in sorted order.
            Assert.Equal(new[] { "I18-G1", "I18-G2" }, Column(saved, "main10").OrderBy(x => x));
            DataRow silk = saved.Select("main10 = 'I18-G2'")[0];
            // comefrom takes the "CK" passed in, main11 becomes "1", table_type is kept, and the
            // column with the long name holds the order id.
            Assert.Equal(new object[] { "Silk", 3L, "CK", "1", 918001L }, new[] { silk["main1"], silk["table_type"], silk["comefrom"], silk["main11"], silk["1ea02430_e363_4e21_9f69_0ce98e886c33"] });
            // entry_date is carried into attribute10 as text.
            Assert.Equal("2024-05-01", saved.Select("main10 = 'I18-G1'")[0]["attribute10"]);
            Assert.Empty(back.Tables[2].Rows);
            Assert.Single(logic.HandbookRetrieveList("I18", "A.customs_id = 918001").Rows);
        }

        // A CS_Customs declaration with two goods lines, a truck, a bill and a contract, put in
        // through SaveData, is listed, read back whole, may be deleted and is deleted by DeleBill.
        [Fact]
        public void Declaration_SavedListedReadBackAndDeleted()
        {
            // The id comes from the CS_Customs counter, so RetrieveRow gives the nine tables empty
            // and ready for new rows.
            long id = cs.GetTableId("CS_Customs");
            DataSet ds = logic.RetrieveRow(id);
            Assert.Equal(9, ds.Tables.Count);
            DataRow head = ds.Tables[0].NewRow();
            head["sId"] = id; head["sDocType"] = "I18"; head["iStatus"] = 0; head["sTruckNo"] = "I18-T1"; head["dUpdated"] = DateTime.Now;
            ds.Tables[0].Rows.Add(head);
            // Each call returns the new line's index. The first line of an empty table goes to 0,
            // and with one line present the next goes after current row 0, at 1.
            Assert.Equal(0, logic.InsertCustomsdetail("D", ds.Tables[1], id, 0, 0));
            Assert.Equal(1, logic.InsertCustomsdetail("D", ds.Tables[1], id, 0, 1));
            logic.InsertCustomstruck(ds.Tables[2], id, 0, 0);
            logic.InsertCustomsbill(ds.Tables[3], id, 0, 0);
            // The contract row takes its own id from the Cs_Contrac counter and points back to the
            // declaration through sCustomsId.
            ds.Tables[7].Rows.Add(ds.Tables[7].NewRow());
            ds.Tables[7].Rows[0]["sId"] = cs.GetTableId("Cs_Contrac"); ds.Tables[7].Rows[0]["sCustomsId"] = id;
            Assert.True(logic.SaveData(ds) > 0);
            // After SaveData every table has accepted its changes.
            Assert.False(ds.HasChanges());

            // The condition is appended after the method's own, so it must start with " and".
            Assert.Equal(new[] { id.ToString() }, Column(logic.RetrieveRowList("I18", " and sId=" + id), "sId"));
            Assert.Single(logic.RetrieveRowList(" and sId=" + id).Rows);
            DataSet back = logic.RetrieveRow(id);
            Assert.Equal("I18-T1", back.Tables[0].Rows[0]["sTruckNo"]);
            // Tables 1, 2, 3 and 7 hold two lines, one truck, one bill and one contract, and the
            // lines keep their ids.
            Assert.Equal(new[] { 2, 1, 1, 1 }, new[] { 1, 2, 3, 7 }.Select(i => back.Tables[i].Rows.Count));
            Assert.Equal(Column(ds.Tables[1], "sId"), Column(back.Tables[1], "sId"));

            // 0 means a declaration at iStatus 0 may be deleted.
            Assert.Equal(0, logic.isCanDel(id));
            Assert.True(logic.DeleBill(id) > 0);
            back = logic.RetrieveRow(id);
            // DeleBill clears the head, lines, trucks and bills, but the contract row in table 7
            // stays.
            Assert.Equal(new[] { 0, 0, 0, 0, 1 }, new[] { 0, 1, 2, 3, 7 }.Select(i => back.Tables[i].Rows.Count));
        }

        // The rules of the lists: an audited declaration can't be deleted; a salesman sees his own;
        // the audit list shows those given to the user's company, the check list those of others.
        [Fact]
        public void Declaration_ListsKeepToTheSalesmanAndTheUsersCompany()
        {
            Run("insert into CS_Customs (sId, sDocType, iStatus, sCreatedBy, sCoId) values (918101, 'CD11', 1, 'Administrator', 'I18CO'), (918102, 'CD11', 1, 'I18 other', 'I18CO')",
                "insert into CS_CustomsForPerm (sId, sCustomsId, sCoCoId) values (918101, 918101, 'I18CO'), (918102, 918102, 'I18OTHER')",
                "insert into CS_Company (sCoId, sCoName) values ('I18CO', 'I18 Co'), ('I18OTHER', 'I18 Other Co')",
                "insert into AppUserPower (AppUserId, sCoId) values ('" + Var.Userid + "', 'I18CO')");
            const string both = " and CS_Customs.sId in (918101, 918102) ";
            // At iStatus 1 the declaration may no longer be deleted, and isCanDel answers 1.
            Assert.Equal(1, logic.isCanDel(918101));
            // With no sales role, both declarations are listed.
            Assert.Equal(2, logic.DownCustomsList(both).Rows.Count);
            Var.SalesRole = "Sales";
            try
            {
                // With a sales role set, only declarations whose sCreatedBy is the session user's
                // name remain, in both lists.
                Assert.Equal(new[] { "918101" }, Column(logic.DownCustomsList(both), "sId"));
                Assert.Equal(new[] { "918101" }, Column(logic.OtherRetrieveRowList("CD11", both), "sId"));
            }
            finally { Var.SalesRole = null; }
            // The audit list keeps declarations whose permission row names a company listed for
            // the user in AppUserPower, and it joins in that company's name.
            DataTable audit = logic.CustomsAuditList(" and sId in (918101, 918102)");
            Assert.Equal(new[] { "918101" }, Column(audit, "sId"));
            Assert.Equal("I18 Co", audit.Rows[0]["sCoName"]);
            // The check list shows the rest: declarations given to a company the user has no power
            // over.
            Assert.Equal(new[] { "918102" }, Column(logic.CheckAuditList(both), "sId"));
        }

        // The code lookups answer from the code table the session loads after the login.
        [Fact]
        public void Codes_AnswerFromTheSessionsCodeTable()
        {
            // The codes are inserted after the constructor's login. LoggedIn is called again so
            // the session reloads its code table before the lookups.
            Run("insert into uf_tab_syscode (codetype, codeid, codename) values ('I18UNIT', 'PK', '包'), ('I18UNIT', 'CT', '箱'), ('I18PORT', 'SH', '上海')");
            LoggedIn();
            Assert.Equal(2, logic.Codeview("I18UNIT").Count);
            // Codename joins a type's code names with commas.
            Assert.Equal("包,箱", logic.Codename("I18UNIT"));
            Assert.Equal("CT", logic.DataToCode("I18UNIT", "箱"));
            // A name looked up under a code type that lacks it gives an empty string.
            Assert.Equal("", logic.DataToCode("I18PORT", "箱"));
        }

        // Fee records of a charge type and their totals; a customer's payer and contacts in a currency.
        [Fact]
        public void FeesAndCustomer_ListedSummedAndLookedUp()
        {
            Run("insert into BASE_CUSTOMS_COST_RECORD (Invoice_no, chargedtype, amt1, amt2, amt6, amt7, amt12, amt13) values"
                + " ('I18-2', 'I18', 10, 5, 100, 20, 50, 1), ('I18-1', 'I18', 1, 0, 0, 0, 0, 0), ('I18-3', 'I18X', 1, 0, 0, 0, 0, 0)",
                "insert into all_kh (serial, valid_ind, billto, billtoname, MULCURRENCY) values ('I18KH', '1', 'I18P', 'I18 Payer', 'USD')",
                "insert into all_kp (cke01, cke51, cke52, SALER1, custfax1, custtel1) values ('I18KH', 'I18 Undertaker', 'TAX1', 'Wang', 'F1', 'T1')");
            // Filtering by charge type drops I18X. The rows come back sorted by invoice number, so
            // I18-1 precedes I18-2.
            DataTable fees = logic.RetrieveFeeList("I18", " and a.Invoice_no like 'I18%'");
            Assert.Equal(new[] { "I18-1", "I18-2" }, Column(fees, "Invoice_no"));
            // Removing I18-1 leaves only I18-2, whose amounts are 10, 5, 100, 20, 50 and 1.
            fees.Rows.RemoveAt(0);
            // ComputAmt writes the totals into each row. For the amounts of I18-2 they are 15, 20,
            // 36, 150 and 114.
            logic.ComputAmt(fees);
            Assert.Equal(new[] { 15m, 20m, 36m, 150m, 114m }, new[] { "SUB_TOTAL_AMT", "SUB_TOTAL_AMT2", "TOTAL_AMT", "Total_amt2", "AMT90" }.Select(c => (decimal)fees.Rows[0][c]));

            // The customer's payer comes from all_kh, and the undertaker, tax id and contacts come
            // from all_kp, matched on the customer code.
            DataRow client = logic.Returnclientinfo("USD", "I18KH").Single();
            Assert.Equal(new object[] { "I18P", "I18 Payer", "I18 Undertaker", "TAX1", "Wang", "F1", "T1" },
                new[] { "payment_by", "payment_byname", "Undertake_by_name", "tax_id", "contact", "Fax_cust", "tel_cust" }.Select(c => client[c]));
            // A currency other than the customer's MULCURRENCY returns no rows.
            Assert.Empty(logic.Returnclientinfo("EUR", "I18KH"));
        }

        // Goods found by number or name in the catalogue (valid ones) or in past bills of a type.
        [Fact]
        public void Goods_CountedAndSelectedFromTheCatalogueAndPastBills()
        {
            // Bill dates are set relative to today, so the past-bill searches see the same data
            // whatever day the test runs.
            string day = DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"), next = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
            Run("insert into PT_KP_GOODINFO_M (pd01, pd02, pd04, pd05, billid, billdate, Valid_Ind) values ('I18-P1', 'I18 cotton shirt', 'decl', 'S', 918301, '" + day + "', null),"
                + " ('I18-P5', 'I18 cotton shirt L', 'decl', 'S', 918302, '" + next + "', null), ('I18-P2', 'I18 wool shirt', 'capa', null, 918303, '" + next + "', '80360'),"
                + " ('I18-P3', 'I18 cotton cap', null, null, null, null, null)",
                "insert into pt_kp_gys (cpb01, cpb07) values ('I18-P1', 'I18 Mill')");
            // Catalogue counts (last argument false) take goods with no Valid_Ind: P1, P5 and P3,
            // but not P2. The name count matches the same three.
            Assert.Equal(3, logic.GoodsNoCount("I18-P", "", false));
            Assert.Equal(3, logic.GoodsNameCount("I18 cotton", "", false));
            // Past-bill counts (true) take only goods of the given type "decl": P1 and P5.
            Assert.Equal(2, logic.GoodsNoCount("I18-P", "decl", true));
            // A blank name finds nothing.
            Assert.Equal(0, logic.GoodsNameCount(" ", "decl", true));
            DataTable found = logic.SelectRows("pd02", "I18 cotton", "", false);
            // The supplier name joins in from pt_kp_gys where one exists and is empty otherwise.
            // The rows are sorted by pd01 for the check.
            Assert.Equal(new[] { "I18 Mill", "", "" }, found.Select("", "pd01").Select(r => r["cpb07"].ToString()));
            DataTable past = logic.SelectRows("pd02", "shirt", "decl", true);
            // Both "decl" shirts match. Only the later bill's line (918302, P5) is returned, with
            // cou counting the two matches.
            Assert.Equal(new[] { "918302|I18-P5|2" }, past.Rows.Cast<DataRow>().Select(r => r["billid"] + "|" + r["pd01"] + "|" + r["cou"]));
            Assert.Equal(new[] { "I18-P1", "I18-P3", "I18-P5" }, Column(logic.SelectGoods("I18-P", "", false), "pd01").OrderBy(x => x));
            Assert.Equal(5, logic.SelectGoods("I18-P", "decl", true).Rows.Count);
        }

        // A contract's stock listed and summed; its declaration's profit and details with the goods
        // type, check result and next step the server's functions name; fees; events and statuses.
        [Fact]
        public void Contract_StockListedAndSummedAndItsDeclarationsShown()
        {
            // Seeds each table that the contract, profit, detail, relation and fee queries join.
            Run("insert into Contract (contractno, CreateUser, createtime) values ('I18-C1', 'Administrator', '2024-05-01'), ('I18-C2', 'I18 seller', '2024-05-02')",
                "insert into T_opendata00 (Username, OwnerID) values ('Administrator', 'Administrator')",
                "insert into capa_stock (goods_code, stock_places, track_code, stock_count) values (918, 2, 9181, 5), (918, 2, 9181, 7.5), (918, 3, 9181, 100)",
                "insert into capa_item (item_no, gds_seq_no, capa_subtype) values ('I18-H1', '1', 'E')",
                "insert into customs (customid, customsid, contractno, gdsseqno, is_in_out, goodscode, flowcode, username, customs_status_recorder)"
                + " values (918401, '918401001', 'I18-C1', '1', 'I18I', 'I18-G', 'I18F', 'Administrator', 'I18cw')",
                "insert into customs (customid, customsid, contractno) values (918403, '918403001', 'I18-C2')",
                "insert into ordermain (contractno, handno, CreateTime, CreateUser) values ('I18-C1', 'I18-H1', '2024-05-03', 'Administrator'), ('I18-C2', 'I18-H2', '2024-05-04', 'I18 seller')",
                "insert into checkresult (customid, checkresult) values (918401, 'I18A')",
                "insert into attro (attro_cd, attro_name) values ('I18A', 'Passed')",
                "insert into goods_type (goodscode, goodstype) values ('I18-G', 'Textile')",
                "insert into flow (flowcode, flowname) values ('I18F', 'Warehouse')",
                "insert into cw1 (username, cwname) values ('I18cw', 'Finance Li')",
                "insert into customsta (customid, type, address, time) values (918401, 'late', 'Port', '2024-05-04'), (918401, 'held', 'Yard', '2024-05-05')",
                "insert into inoutrelation (contractgoodid) values (918402)",
                "insert into contractgoods (contractgoodid, contractno, gdsseqno) values (918402, 'I18-C1', '1')",
                "insert into in_out (in_out_cd, in_out_name) values ('I18I', 'In')",
                "insert into feetype (FeeTypeID, feetype) values (918, 'I18FT')",
                "insert into ordersfee (FeeTypeID, is_in_out, CreateUser, CreateTime) values (918, 'I18I', 'I18 payer', '2024-05-06')");

            // The list is sorted newest first by createtime, and with no role both contracts show.
            Assert.Equal(new[] { "I18-C2", "I18-C1" }, Column(logic.ContractList(" contractno like 'I18%'"), "contractno"));
            Var.SalesRole = "Seller";
            try
            {
                // With a sales role set, only contracts whose CreateUser is the session user
                // remain.
                Assert.Equal(new[] { "I18-C1" }, Column(logic.ContractList(" contractno like 'I18%'"), "contractno"));
                // CustomsDetail applies the same rule. 918403 has no username and drops out.
                Assert.Equal(new[] { "918401001" }, Column(logic.CustomsDetail(" where customsdetail_table.customid in (918401, 918403)"), "customsid"));
            }
            finally { Var.SalesRole = null; }
            Assert.Equal(3, logic.StorageList(" where track_code = 9181").Rows.Count);
            // StorageQty sums stock_count for one goods code, place and track: 5 + 7.5 gives 12.5.
            // When no row matches it returns 0.
            Assert.Equal(12.5, logic.StorageQty(918, 2, 9181));
            Assert.Equal(0, logic.StorageQty(918, 4, 9181));
            // Finds the capa_item row by subtype, item number and goods sequence.
            Assert.Single(logic.GetGdsSeqNo("E", "I18-H1", "1").Rows);

            // The handbook number comes through ordermain by contract number. The goods type,
            // check result name and finance name come from their code tables.
            DataRow profit = logic.CsProfit(" where customs.customid = 918401").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "I18-H1", "Textile", "Passed", "Finance Li", "Administrator" },
                new[] { "handno", "goodstype", "checkresultname", "cwname", "username" }.Select(c => profit[c]));
            DataRow detail = logic.CustomsDetail(" where customsdetail_table.customid = 918401").Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { "918401001", "Textile", "Passed" }, new[] { "customsid", "goodstype", "checkresultname" }.Select(c => detail[c].ToString()));
            DataRow link = logic.InOutRelation(" ir.contractgoodid = 918402").Rows.Cast<DataRow>().Single();
            // The relation is reached from contract goods through contract number and goods
            // sequence to the declaration. Its flowcode names next_link, and is_in_out gives
            // in_out_name.
            Assert.Equal(new object[] { "In", "Warehouse" }, new[] { "in_out_name", "next_link" }.Select(c => link[c]));

            Assert.Single(logic.FeetList(" and CreateUser = 'I18 payer'").Rows);
            // Given an is_in_out code, FeetList keeps only fees of that code.
            Assert.Single(logic.FeetList("I18I", " and CreateUser = 'I18 payer'").Rows);
            Assert.Single(logic.PayForFeeList(" and CreateUser = 'I18 payer'").Rows);
            // FeeStatusList filters by the fee type's name.
            Assert.Single(logic.FeeStatusList("I18FT", "").Rows);

            // Events are listed latest first.
            Assert.Equal(new[] { "held", "late" }, Column(logic.CustomstaList(918401), "type"));
            // ComputeDate writes the text into the named column and the time into
            // customs_status_time.
            logic.ComputeDate(918401, "normaltime", "I18 done", "2024-05-07 08:00");
            // SetCwStatus returns 1 for the one declaration changed.
            Assert.Equal(1, logic.SetCwStatus(918401, "I18 paid"));
            Assert.Equal("I18 done|2024-05-07 08:00|I18 paid", cs.GetValue("select normaltime || '|' || customs_status_time || '|' || customs_status from customs where customid = 918401"));
        }

        // A list's status from a receipt moves only forward (100 → 150), each move logged; 150 → 100 changes nothing.
        [Fact]
        public void BondInventoryStatus_MovesOnlyForwardAndIsLogged()
        {
            Run("insert into RL_DECLAREBASE (r_declareid, r_customsbillid, r_cadid, r_declareseqno, r_opstatus) values"
                + " (918601, 'I18-CB1', 'I18-CB1', 'I18-SEQ1', '100'), (918602, 'I18-CB2', 'I18-CB2', 'I18-SEQ2', '150')");
            // The list at 100 moves to 150 and the call reports the rows changed. The list already
            // at 150 would move back to 100, so the second call changes nothing and returns 0.
            Assert.True(logic.UpdateBondinvtStatus("I18-SEQ1", "已申报", "2024-05-18 11:00:00") > 0);
            Assert.Equal(0, logic.UpdateBondinvtStatus("I18-SEQ2", "已发送", "2024-05-18 11:00:00"));
            Assert.Equal(new[] { "150", "150" }, Column(cs.GetDt("select r_opstatus from RL_DECLAREBASE where r_declareid in (918601, 918602) order by r_declareid"), "r_opstatus"));
            // Only the forward move is logged, so a single RL_DECLARESTATUS row exists.
            Assert.Equal(new[] { "I18-CB1:150" }, Column(cs.GetDt("select r_customsid || ':' || r_opstatus as s from RL_DECLARESTATUS where r_customsid like 'I18-CB%'"), "s"));
        }

        // An overseas waybill's data by its unique code: the waybill, its sender and receiver, its
        // customers' declarations; bills to merge.
        [Fact]
        public void Overseas_WaybillFilledFromItsUniqueCode()
        {
            Run("insert into OVERSEAS_UNSHIPPED_DETAILS (Uniquementcode, DocDate, AgentNames, Kind, clientno, fd_clientno, OrderNo, TackingKind)"
                + " values ('I18-U1', '2024-05-06', 'I18 Agent', 'Shoes', 'I18 sender', 'I18 receiver', 'I18-O1', 'Air')",
                "insert into office_log (office_description, office_license, office_tel, office_other, office_type1, tcl_auditstatus, TCL_Auditing) values"
                + " ('I18 sender', 'Lic', '110', 'old', 102001, 108002, '2024-01-01'), ('I18 sender', 'Lic', '120', 'new', 102001, 108002, '2024-02-01'),"
                + " ('I18 receiver', 'Rec', '130', 'abroad', 103003, 108002, '2024-01-01')",
                "insert into Client (Clientno, ChildSonClientNames, tcl_servicetype, type, tcl_auditstatus, customs_declare_clientno, customfee) values"
                + " ('I18-2', 'I18-U1', 116001, 107001, 108002, 'I18 B', 2), ('I18-1', 'I18-U1', 116002, 107003, 108002, 'I18 A', 1), ('I18-3', 'I18-U1', 116001, 107002, 108002, 'I18 C', 3)",
                "insert into Reconciliation (tcl_reconciliationid, Statusid, Remove, IsPayment, State) values (918501, 108011, 0, 0, 'PRINTINVOICE'), (918502, 108011, 0, 1, 'PRINTINVOICE')");
            // This is the caller's dataset: table 0 is the waybill head and table 1 its
            // declarations, with the column names GetCustomData fills.
            DataSet waybill = new DataSet();
            DataTable head = waybill.Tables.Add();
            foreach (string c in ("MawB AgentNames Kind office_description office_tel office_license Remark DocWeight DocVolume clientno fd_clientno 发件说明 发件人 收件说明 收件人"
                + " HoudaiCode NARCode portscode OrderNo FlightDate ArriveDate DocPiece Terms Mop ClientBrk downloadurl ishaveorg TackingKind").Split(' '))
                head.Columns.Add(c);
            // Only MawB is set in the head row, and the declarations copy it as their
            // uniquementcode.
            head.Rows.Add("I18-M1");
            DataTable declares = waybill.Tables.Add();
            foreach (string c in ("MawB customs_declare_id uniquementcode customstype declare_id customs_declare_clientno customs_declare_fd_clientno baoguanweight baoguanvolume"
                + " customcurrency customfee customkind customnumber declarecontent declareelement").Split(' '))
                declares.Columns.Add(c);

            logic.GetCustomData("I18-U1", waybill);
            // The sender's fields come from its latest office_log row by TCL_Auditing, with
            // licence and phone joined together. The receiver's fields come from its own row.
            Assert.Equal(new[] { "I18 Agent", "Shoes", "I18-O1", "new", "Lic120", "abroad", "Rec130" },
                new[] { "AgentNames", "Kind", "OrderNo", "发件说明", "发件人", "收件说明", "收件人" }.Select(c => head.Rows[0][c].ToString()));
            // Two of the three clients are taken, ordered by Clientno. The client of type 107002
            // is left out.
            Assert.Equal(new[] { "I18 A", "I18 B" }, Column(declares, "customs_declare_clientno"));
            Assert.Equal(new[] { "I18-M1", "出口报关" }, new[] { "uniquementcode", "customstype" }.Select(c => declares.Rows[0][c].ToString()));
            // Clearing TackingKind first shows that GetCustomData2 is what fills it.
            head.Rows[0]["TackingKind"] = "";
            logic.GetCustomData2("I18-U1", waybill);
            Assert.Equal("Air", head.Rows[0]["TackingKind"]);
            // a code with no waybill leaves the data as it is
            logic.GetCustomData("I18-U9", waybill);
            logic.GetCustomData2("I18-U9", waybill);
            Assert.Equal(new[] { "I18 Agent", "Air" }, new[] { "AgentNames", "TackingKind" }.Select(c => head.Rows[0][c].ToString()));
            // The unknown code added no declarations either.
            Assert.Equal(2, declares.Rows.Count);
            // Of the two ids passed as a comma list, only the one with IsPayment 0 is reported.
            Assert.Equal(new[] { "918501" }, Column(logic.OtherBussReport("918501, 918502").Tables[0], "tcl_reconciliationid"));
        }
    }
}
