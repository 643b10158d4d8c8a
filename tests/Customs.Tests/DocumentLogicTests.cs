/*
 * Drives the document logic classes end to end against the shared test server, the same way their
 * forms would. Each test builds a DataSet from a class's Ini* table shapes and saves it through
 * SaveData, then checks the result with RetrieveRow, RetrieveRowList, Ifexist and direct queries
 * through CallService. The tests then audit the document and delete it, or mark it deleted. Ids
 * come from CallService.GetTableId, so every test works on fresh rows and never clears the
 * database. The static Var session (Username, Userid, UserCs) is shared state, so any test that
 * changes it restores it.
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
    // The document classes of issue 12 called as their forms would call them, behind the licence
    // check. Each InsertRow first asks GetServerDate, whose web-method name is hidden, so the
    // documents here are made from the classes' Ini* shapes and saved through SaveData.
    [Collection("server")]
    public class DocumentLogicTests
    {
        /// <summary>
        /// Logged-in service used for seeding rows and reading values back with raw SQL, next to
        /// the logic class under test.
        /// </summary>
        readonly CallService cs;

        public DocumentLogicTests(ServerFixture server)
        {
            // LoggedIn both passes the licence check and fills Var with the session user; the
            // fixture argument only ties the class to the "server" collection.
            cs = LoggedIn();
        }

        /// <summary>
        /// Builds an untyped DataTable in place of a grid selection; column names are split on
        /// single spaces, and each row array must follow that column order.
        /// </summary>
        static DataTable Rows(string columns, params object[][] rows)
        {
            DataTable t = new DataTable();
            foreach (string c in columns.Split(' ')) t.Columns.Add(c);
            foreach (object[] r in rows) t.Rows.Add(r);
            return t;
        }

        // A new external document of that type (with that number, or none) and its id.
        long SaveBill(BillLogic bl, string type, string billNo, DataRow[] goods = null)
        {
            // The master table comes from IniBill_m and the detail table from IniBill_d, so the
            // columns match what SaveData expects.
            DataSet ds = NewSet(bl.IniBill_m, bl.IniBill_d);
            long id = cs.GetTableId("entry_bill_m");
            // The object cast lets a null number fall back to DBNull.Value, since string and
            // DBNull have no common type for the ?? operator; a DBNull number makes SaveData
            // assign one by type.
            Add(ds.Tables[0], "bill_m_id", id, "bill_type", type, "bill_no", (object)billNo ?? DBNull.Value, "input_by", Var.Username);
            // The callers pass three goods rows, two of them with goods_no 11, and expect
            // AddDetail to end with two detail lines.
            if (goods != null) Assert.Equal(2, bl.AddDetail(ds.Tables[1], id, goods));
            // SaveData reports one changed row for the master plus one per detail line, so a
            // document with two lines gives 3.
            Assert.Equal(1 + ds.Tables[1].Rows.Count, bl.SaveData(ds, type));
            return id;
        }

        [Fact]
        public void BillLogic_ADocumentWithTwoLinesIsListedUnderItsTypeChangedAuditedAndDeleted()
        {
            BillLogic bl = new BillLogic();
            DataTable goods = Rows("goods_no goods_id content unit currency themail_price e_batch bill_d_qty order_id spec country customs_goodsno spec_code",
                new object[] { "11", "G11", "tea", "kg", "USD", "20", "2", "10", "O1", "green", "CN", "0902", "S1" },
                new object[] { "12", "G12", "rice", "kg", "USD", "30", "3", "10", "O1", "long", "CN", "1006", "S2" },
                new object[] { "11", "G11", "tea", "kg", "USD", "20", "2", "5", "O2", "green", "CN", "0902", "S1" });
            // Type 3001 with no number must come back numbered with the "Export" prefix read at
            // the next lines.
            long id = SaveBill(bl, "3001", null, goods.Select());
            string no = cs.GetValue("select bill_no from entry_bill_m where bill_m_id=" + id);
            Assert.StartsWith("Export", no);
            Assert.Equal(1, bl.Ifexist(no));

            DataSet back = bl.RetrieveRow(id);
            // Only goods 11 and 12 remain after the save, which confirms the three selected rows
            // became two lines.
            Assert.Equal(new[] { 11L, 12L }, back.Tables[1].Rows.Cast<DataRow>().Select(r => (long)r["goods_no"]).OrderBy(g => g));
            // The extra filter text is appended after the type condition, so it must start with "
            // and".
            Assert.Single(bl.RetrieveRowList("3001", " and bill_no='" + no + "'").Rows);
            Assert.Empty(bl.RetrieveRowList("3002", " and bill_no='" + no + "'").Rows);

            back.Tables[0].Rows[0]["entry_ID"] = "E-" + id;
            back.Tables[1].Rows[0]["bill_d_qty"] = 4;
            // Only the changed master and the one edited line count, so the save returns 2 rather
            // than 3.
            Assert.Equal(2, bl.SaveData(back, "3001"));
            back = bl.RetrieveRow(id);
            Assert.Equal("E-" + id, back.Tables[0].Rows[0]["entry_ID"]);
            // Saving an existing document keeps its number; it is not renumbered.
            Assert.Equal(no, back.Tables[0].Rows[0]["bill_no"]);

            // An approval row of type '102' must exist before isAuditing or SetAuditing have
            // anything to act on.
            cs.ExcStr("insert into acquit_m (srcid, type) values ('" + id + "', '102')");
            // Before approval, isAuditing returns an empty string; after approval it returns the
            // approving user's name.
            Assert.Equal("", bl.isAuditing(id.ToString()));
            Assert.Equal(1, bl.SetAuditing(id.ToString(), "1"));
            Assert.Equal(Var.Username, bl.isAuditing(id.ToString()));

            bl.DelBill(id);
            back = bl.RetrieveRow(id);
            // DelBill removes the master and its lines for real, and after that Ifexist no longer
            // finds the number.
            Assert.Empty(back.Tables[0].Rows);
            Assert.Empty(back.Tables[1].Rows);
            Assert.Equal(0, bl.Ifexist(no));
        }

        [Fact]
        public void BillLogic_ARetrievedDocumentGivesItsLinesGoodsAndTakesAThird()
        {
            BillLogic bl = new BillLogic();
            const string columns = "goods_no goods_id content unit currency themail_price e_batch bill_d_qty order_id spec country customs_goodsno spec_code";
            long id = SaveBill(bl, "3001", null, Rows(columns,
                new object[] { "21", "G21", "tea", "kg", "USD", "20", "2", "10", "O1", "green", "CN", "0902", "S1" },
                new object[] { "22", "G22", "silk", "m", "EUR", "30", "3", "10", "O1", "raw", "IT", "5002", "S2" }).Select());
            Func<DataSet, string[]> lines = ds => ds.Tables[1].Rows.Cast<DataRow>()
                .Select(r => string.Join(":", new[] { "goods_no", "spqc", "custom_unit", "custom_ccy", "bill_d_qty", "one_price" }.Select(c => r[c]))).OrderBy(s => s).ToArray();
            DataSet back = bl.RetrieveRow(id);
            // spqc, custom_unit and custom_ccy come from content, unit and currency, and one_price
            // from e_batch: goods 21 with e_batch "2" gives price 2, not the themail_price of 20.
            Assert.Equal(new[] { "21:tea:kg:USD:10:2", "22:silk:m:EUR:10:3" }, lines(back));
            // AddDetail on a retrieved table returns the total line count, 2 existing plus 1 new.
            Assert.Equal(3, bl.AddDetail(back.Tables[1], id, Rows(columns, new object[] { "23", "G23", "rice", "t", "JPY", "40", "4", "5", "O2", "long", "TH", "1006", "S3" }).Select()));
            // Only the added line is new, so this save returns 1.
            Assert.Equal(1, bl.SaveData(back, "3001"));
            Assert.Equal(new[] { "21:tea:kg:USD:10:2", "22:silk:m:EUR:10:3", "23:rice:t:JPY:5:4" }, lines(bl.RetrieveRow(id)));
        }

        [Fact]
        public void BillLogic_ARestrictedUserListsOnlyTheDocumentsOfHisCustomers()
        {
            BillLogic bl = new BillLogic();
            long mine = SaveBill(bl, "3001", null), other = SaveBill(bl, "3001", null);
            // Setting bp_id to the document's own id lets the usercs row below tie the session
            // user to the document "mine".
            cs.ExcStr("update entry_bill_m set bp_id=bill_m_id where bill_m_id in (" + mine + "," + other + ")");
            cs.ExcStr("insert into usercs (userid, storebos_id) values (" + Var.Userid + ", " + mine + ")");
            string both = " and bill_m_id in (" + mine + "," + other + ")";
            // While Var.UserCs still holds the session's own value, both documents are listed.
            Assert.Equal(2, bl.RetrieveRowList("3001", both).Rows.Count);
            DataTable open = Var.UserCs;
            // A one-row UserCs table puts the listing under the usercs restriction, so only the
            // document whose bp_id matches the user's storebos_id is returned.
            Var.UserCs = Rows("csid", new object[] { "1" });
            try
            {
                Assert.Equal(mine, (long)bl.RetrieveRowList("3001", both).Rows.Cast<DataRow>().Single()["bill_m_id"]);
            }
            finally
            {
                // Var is static and shared by every test, so the original table is put back even
                // when the assertion fails.
                Var.UserCs = open;
            }
        }

        [Fact]
        public void BillLogic_FinanceLinesAndMailStatusOfADocument()
        {
            BillLogic bl = new BillLogic();
            long id = cs.GetTableId("entry_bill_m");
            // Finance master and lines are seeded with type '102' under the document id, so
            // Financial and the fee methods find them by that id.
            cs.ExcStr("insert into financial_m (finance_id, shpr_cons_id, type) values (" + id + ", " + id + ", '102')");
            cs.ExcStr("insert into financial_d (id, finance_id, finance_m_id, type) values (" + id + ", " + id + ", " + id + ", '102'), (" + (id + 1) + ", " + id + ", " + id + ", '102')");
            cs.ExcStr("insert into billmcs (srcid, emailstatus) values (" + id + ", '1')");

            Assert.Equal(new[] { id, id + 1 }, bl.Financial(id).Tables[0].Rows.Cast<DataRow>().Select(r => (long)r["id"]));
            // CanIfDeleRowList returns 1 while the document has finance lines, even with two of
            // them, and 0 once DeleFeeRowList has removed them.
            Assert.Equal(1, bl.CanIfDeleRowList(id));
            bl.DeleFeeRowList(id);
            Assert.Equal(0, bl.CanIfDeleRowList(id));
            Assert.Equal("0", cs.GetValue("select count(1) from financial_d where finance_id=" + id));

            // UpdateEmail changes one billmcs row and resets its emailstatus from '1' to '0'.
            Assert.Equal(1, bl.UpdateEmail(id));
            Assert.Equal("0", cs.GetValue("select emailstatus from billmcs where srcid=" + id));
        }

        [Fact]
        public void BillLogic_NumbersANewDocumentByItsTypeAndKeepsAGivenNumber()
        {
            BillLogic bl = new BillLogic();
            Func<long, string> no = id => cs.GetValue("select bill_no from entry_bill_m where bill_m_id=" + id);
            // Type 3002 is numbered with "Import", against "Export" for 3001.
            Assert.StartsWith("Import", no(SaveBill(bl, "3002", null)));
            // A number given by the caller is kept as it is.
            Assert.Equal("OWN-1", no(SaveBill(bl, "3001", "OWN-1")));
        }

        [Fact]
        public void BorrowLogic_AnImportBillDocumentIsSavedListedAuditedAndDeleted()
        {
            BorrowLogic bo = new BorrowLogic();
            // A borrow document has no detail table, so the second shape is null and the set holds
            // only the master.
            DataSet ds = NewSet(bo.IniBorrow, null);
            long id = cs.GetTableId("IMPORT_BILLDOC");
            DataRow row = Add(ds.Tables[0], "ibilldocid", id, "ibilldocnumber", id, "serverstatus", "1", "createtime", Var.Username,
                "initdate", DateTime.Today, "customno", 1);
            // SaveData also writes the generated number into custombrants on the in-memory row,
            // which is why the row is read right after the save.
            Assert.Equal(1, bo.SaveData(ds));
            Assert.StartsWith("IMPBILLNO", (string)row["custombrants"]);
            Assert.Equal(DateTime.Today, bo.RetrieveRow(id).Tables[0].Rows[0]["initdate"]);
            // BorrowLogic's filter is a complete condition, with no leading " and", unlike
            // BillLogic's.
            Assert.Single(bo.RetrieveRowList("ibilldocnumber=" + id + " and serverstatus='1'").Rows);
            Assert.Empty(bo.RetrieveRowList("ibilldocnumber=" + id + " and serverstatus='2'").Rows);
            Assert.Equal(1, bo.Ifexist(id.ToString()));

            // isAuditing here returns the stored approval value, "2", not a user name.
            Assert.Equal(1, bo.SetAuditing(id.ToString(), "2"));
            Assert.Equal("2", bo.isAuditing(id.ToString()));
            bo.DelBill(id);
            Assert.Empty(bo.RetrieveRow(id).Tables[0].Rows);
        }

        [Fact]
        public void TurnMoneyLogic_ATransferIsSavedListedAuditedAndDeletedSoftly()
        {
            TurnMoneyLogic tm = new TurnMoneyLogic();
            DataSet ds = NewSet(tm.IniTurnMoney, null);
            long id = cs.GetTableId("T_TurnMoneyMain");
            // Istatus is the field the listing is filtered on below, and Iauditing starts at "0".
            Add(ds.Tables[0], "IID", id, "Icompanyid", "1", "Iadddatetime", DateTime.Today, "Istate", 1, "Istatus", "1", "Iauditing", "0");
            Assert.Equal(1, tm.SaveData(ds));
            // SaveData puts the generated Ibillno into the DataSet's own row.
            string no = (string)ds.Tables[0].Rows[0]["Ibillno"];
            Assert.StartsWith("TURNMONEYMAIN", no);
            Assert.Single(tm.RetrieveRow(id).Tables[0].Rows);
            Assert.Single(tm.RetrieveRowList(" and IID=" + id + " and Istatus='1'").Rows);
            Assert.Empty(tm.RetrieveRowList(" and IID=" + id + " and Istatus='2'").Rows);

            Assert.Equal(1, tm.SetAuditing(id.ToString(), "1"));
            Assert.Equal("1", tm.isAuditing(id.ToString()));
            // Approval also stamps Iauditingtime, so the value read back is no longer empty.
            Assert.NotEqual("", cs.GetValue("select Iauditingtime from T_TurnMoneyMain where IID=" + id));

            // The transfer is deleted softly: RetrieveRow and the list stop returning it, yet
            // Ifexist still finds its number because the row stays in the table.
            tm.DelBill(id);
            Assert.Empty(tm.RetrieveRow(id).Tables[0].Rows);
            Assert.Empty(tm.RetrieveRowList(" and IID=" + id).Rows);
            Assert.Equal(1, tm.Ifexist(no));
        }

        [Fact]
        public void OtherfeeLogic_AFeeBillWithTwoItemsIsListedAuditedAndDeletedSoftly()
        {
            OtherfeeLogic of = new OtherfeeLogic();
            DataSet ds = NewSet(of.IniOtherfee_m, of.IniOtherfee_d);
            long id = cs.GetTableId("MT_OTHERFEE");
            // The related customs bill, ship, user and two fee rows are seeded under the same id,
            // so the list and audit queries have rows to join.
            cs.ExcStr("insert into mt_custom (billid, billno) values (" + id + ", 'CUS-" + id + "');"
                + " insert into mt_ship (shipid, name) values (" + id + ", 'Ship " + id + "');"
                + " insert into user_info (userid, shortname, realname) values (" + id + ", 'OF', 'Tester');"
                + " insert into BS_Otherfee (billid, feename, amount, currency, confirmflag) values (" + id + ", 'port', 5, 'USD', '1'), (" + id + ", 'draft', 7, 'USD', '0')");
            // customid and shipid are stored as text, while operatorid is the numeric user id that
            // links to user_info.
            Add(ds.Tables[0], "billid", id, "billstatus", "N", "userid", Var.Username, "operatorid", id, "customid", id.ToString(), "shipid", id.ToString(), "deleted", 0);
            for (int i = 0; i < 2; i++)
                Add(ds.Tables[1], "billitemid", cs.GetTableId("MT_OTHERFEE_ITEM"), "billid", id, "billstatus", "N", "deleted", 0);
            // One master plus two items gives 3 saved rows; the bill number is generated with the
            // "TEMP_OTHERFEE_ID" prefix.
            Assert.Equal(3, of.SaveData(ds));
            string no = (string)ds.Tables[0].Rows[0]["billno"];
            Assert.StartsWith("TEMP_OTHERFEE_ID", no);
            Assert.Equal(1, of.Ifexist(no));
            Assert.Equal(2, of.RetrieveRow(id).Tables[1].Rows.Count);

            // The filter columns carry the "m." alias used by the list query.
            DataRow listed = of.RetrieveRowList(" and m.billid=" + id + " and m.billstatus='N'").Rows.Cast<DataRow>().Single();
            Assert.Equal("CUS-" + id, listed["customno1"]);
            // userid1 joins the operator's shortname and realname with no separator, so "OF" and
            // "Tester" become "OFTester".
            Assert.Equal("OFTester", listed["userid1"]);
            Assert.Empty(of.RetrieveRowList(" and m.billid=" + id + " and m.billstatus='D'").Rows);

            // For this class isAuditing returns billstatus, so approval moves it from "N" to "D".
            Assert.Equal("N", of.isAuditing(id.ToString()));
            Assert.Equal(1, of.SetAuditing(id.ToString(), "D"));
            Assert.Equal("D", of.isAuditing(id.ToString()));
            // Only one audited row comes back, the 'port' fee, which is the one seeded with
            // confirmflag '1'.
            DataRow audited = of.AuditRowList(" and m.billid=" + id).Rows.Cast<DataRow>().Single();
            Assert.Equal("port", audited["feename"]);
            Assert.Equal(id.ToString(), audited["customid"]);

            of.DeleRowList(id);
            DataSet back = of.RetrieveRow(id);
            // DeleRowList keeps all three rows and sets deleted to 1 on the master and on both
            // items.
            Assert.Equal(new long[] { 1, 1, 1 }, back.Tables[0].Rows.Cast<DataRow>().Concat(back.Tables[1].Rows.Cast<DataRow>()).Select(r => Convert.ToInt64(r["deleted"])));
        }

        [Fact]
        public void ReturnBill_AReturnWithTwoLinesGainsALineIsCountedAuditedAndDeleted()
        {
            ReturnBill rb = new ReturnBill();
            DataSet ds = NewSet(rb.IniReturn_M, rb.IniReturn_D);
            // Schedule ids are made from the document id times 10, so each run uses its own range.
            long id = cs.GetTableId("J_Return_M"), sched = id * 10;
            Add(ds.Tables[0], "RetrunM_ID", id, "Status", "1", "ApplyDate", DateTime.Today, "IsTrace", 1, "FinancialNo", "RF-" + id, "ImporterName", Var.Username);
            DataTable lines = Rows("CustomerSchedule_ID Goods CustomerNo FinancialNo IsTrace InPort InPortReqdate",
                new object[] { sched + 1, "3", "C1", "F1", "1", "1", "20240101" },
                new object[] { sched + 2, "4", "C2", "F2", "1", "2", "20240102" },
                new object[] { sched + 1, "9", "C1", "F1", "1", "1", "20240101" });
            // Two of the three lines share schedule sched+1; AddDetail keeps one line per schedule
            // and returns 2.
            Assert.Equal(2, rb.AddDetail(ds.Tables[1], id, lines.Select()));
            Assert.Equal(3, rb.SaveData(ds));
            // SaveData fills BillNo on the in-memory master with a "J_Return_M" number.
            Assert.StartsWith("J_Return_M", (string)ds.Tables[0].Rows[0]["BillNo"]);

            DataSet back = rb.RetrieveRow(id);
            // Goods 9, from the repeated schedule, was not added; only 3 and 4 remain.
            Assert.Equal(new[] { "3", "4" }, back.Tables[1].Rows.Cast<DataRow>().Select(r => (string)r["Goods"]).OrderBy(g => g));
            // Giving the third line a new schedule makes it addable now, while the first two
            // already exist on the document.
            lines.Rows[2]["CustomerSchedule_ID"] = sched + 3;
            Assert.Equal(3, rb.AddDetail(back.Tables[1], id, lines.Select()));
            // Only the new line is saved, so the save returns 1.
            Assert.Equal(1, rb.SaveData(back));
            // CanIfDeleRowList returns the number of lines on the return, and 0 once DelBill has
            // removed it.
            Assert.Equal(3, rb.CanIfDeleRowList(id));
            // Still_Amt reports amt 9 for the new schedule, the Goods value of its line.
            Assert.Equal(9.0, Convert.ToDouble(rb.Still_Amt(sched + 3).Rows[0]["amt"]));
            // For returns, Ifexist looks up the FinancialNo rather than the bill number.
            Assert.Equal(1, rb.Ifexist("RF-" + id));
            // ReturnBill's filter must bring its own "where" and the "t." alias.
            Assert.Single(rb.RetrieveRowList("where t.RetrunM_ID=" + id + " and t.Status='1'").Rows);
            Assert.Empty(rb.RetrieveRowList("where t.RetrunM_ID=" + id + " and t.Status='2'").Rows);

            Assert.Equal(1, rb.SetAuditing(id.ToString(), "1"));
            Assert.Equal("1", rb.isAuditing(id.ToString()));
            rb.DelBill(id);
            Assert.Equal(0, rb.CanIfDeleRowList(id));
            Assert.Empty(rb.RetrieveRow(id).Tables[0].Rows);
        }

        // Approval: BillLogic audits only its own ('102') approval row of a document; TurnMoneyLogic
        // audits nothing for an id that is no number, BorrowLogic refuses one.
        [Fact]
        public void SetAuditing_TouchesOnlyTheDocumentsOwnApproval()
        {
            long id = cs.GetTableId("entry_bill_m");
            cs.ExcStr("insert into acquit_m (srcid, type) values ('" + id + "', '102'), ('" + id + "', '101')");
            // Approval of the '102' row returns 1 and leaves the '101' row of the same id without
            // a checkby.
            Assert.Equal(1, new BillLogic().SetAuditing(id.ToString(), "1"));
            Assert.Equal("", cs.GetValue("select ifnull(checkby, '') from acquit_m where srcid='" + id + "' and type='101'"));
            // An id that is not a number approves nothing in TurnMoneyLogic, which returns 0,
            // while BorrowLogic throws a FormatException.
            Assert.Equal(0, new TurnMoneyLogic().SetAuditing("1 or 1=1", "1"));
            Assert.Throws<FormatException>(() => new BorrowLogic().SetAuditing("1 or 1=1", "1"));
        }
    }
}
