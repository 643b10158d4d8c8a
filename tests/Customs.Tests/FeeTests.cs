/*
 * Exercises FeeLogic bills, declarations' fees and carry fees, and ComputeFeeLogic price setups,
 * as a form calls them, after a login. Seed writes the shared fee-table items, declarations,
 * charge object, collected fees, tax bill and truck modes once per run; FeeReportTests calls it
 * too. NewBill builds and saves a bill the way a form does, and Rows flattens a table to sorted
 * "a:b" strings, so assertions ignore row order. Each test uses its own declaration ids, so bills
 * made by one test never show up in another test's lists.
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
    // Fee bills and declarations' fees (FeeLogic), fee prices (ComputeFeeLogic), as a form calls them
    // behind the licence check. InsertRow and FeeInsertRow first ask the hidden GetServerDate, so bills
    // are made here from RetrieveRow's empty tables and saved by SaveData. Ids 913xxx, names "... 13".
    [Collection("server")]
    public class FeeTests
    {
        /// <summary>
        /// Static and shared with FeeReportTests through Seed, so the rows are inserted only once
        /// per run.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Separate declarations, so the bill counts in each test do not include the other test's
        /// bills.
        /// </summary>
        const long RevDecl = 913010, ListDecl = 913020;

        public FeeTests(ServerFixture server)
        {
            Seed();
            LoggedIn();
        }

        // The fee table's items and the declarations' rows the fee tests read, once.
        internal static void Seed()
        {
            if (!seeded)
            {
                seeded = true;
                CallService cs = new CallService();
                // F13A and F13B are isCS '1' items with rates 0.06 and 0.03; T13 is type '2' with
                // charge object 'Truck Co' and is the only one RetrieveList shows. Truck mode
                // 40HQ13 (IsUsing 0) is listed by GetTruckNO and 20GP13 (IsUsing 1) is not.
                foreach (string sql in new[] {
                    "insert into t_bs_SysService (ServiceItemCode, ServiceItemName, ChargeObject, isCS, accountingrate, Price) values"
                        + " ('F13A','Declaring 13',null,'1',0.06,120),('F13B','Inspection 13',null,'1',0.03,80),('T13','Trucking 13','Truck Co','2',0,0)",
                    "insert into t_customs_declaration (ID, BillNo) values (913001,'DEC13-1'),(913002,'DEC13-2')",
                    "insert into t_bs_ChargeObject (ID, ChargeObject, ChargeObjectName) values (913,'TRUCK13','Truck Co 13')",
                    // trade B13's declarations: D13C counts; D13D is another trade's, D13E not counted
                    "insert into t_customs (DeclarationNo, commissionedtradeno, isstatistics) values ('D13C','A13,B13','1'),('D13D','B13X','1'),('D13E','B13','0')",
                    "insert into t_bs_commissionedcollection (DeclarationNo, feetype, CommissionedTradeNo, ObjectCode, ServiceItemName, ChargeObject, UnitPrice, Price)"
                        + " values ('D13C','2','CT13','OBJ13','Collected 13','913',50,50),('D13D','2','CT13','OBJ13','Other 13','913',60,60),('D13E','2','CT13','OBJ13','Uncounted 13','913',70,70)",
                    "insert into T_financial_tab (id, customsId, feetype, OptMark) values (913,913001,'1','1')",
                    "insert into T_financial_TabDetail (FinancialID, CustomsCode, ServiceItemCode, ServiceItemName, Price, Number, Amount, OptMark)"
                        + " values (913,913001,'F13A','Declaring 13',120,1,120,'1'),(913,913001,'F13B','Inspection 13',80,1,80,'3')",
                    "insert into t_bs_TruckMode (TypeId, TypeName, IsUsing) values ('40HQ13','40 ft 13',0),('20GP13','20 ft 13',1)",
                })
                    cs.ExecuteSql(sql);
            }
        }

        // A bill of the given lines, priced from the session's fee table, as a form makes one.
        internal static long NewBill(FeeLogic fee, string type, long user, long decl, long customer, DateTime made, params string[] items)
        {
            // One new id serves as both ID and FinancialID of the head.
            long id = new CallService().GetTableId("t_financial");
            // RetrieveRow for an id with no rows yet returns the empty head and line tables with
            // their schema.
            DataSet bill = fee.RetrieveRow(id);
            DataRow head = bill.Tables[0].NewRow();
            head["ID"] = id;
            head["FinancialID"] = id;
            head["FeeType"] = type;
            head["isSave"] = "1";
            head["OptMark"] = "1";
            head["CreateUser"] = user;
            head["Maker"] = Var.Username;
            // MakeTime and CreateTime both take the given moment, which decides the report period
            // the bill falls in.
            head["MakeTime"] = head["CreateTime"] = made;
            head["FinancialCode"] = "FC13-" + id;
            head["Customerid"] = customer;
            head["Customername"] = "Customer " + customer;
            head["CustomsID"] = decl;
            head["clientno"] = Var.Username;
            bill.Tables[0].Rows.Add(head);
            // A clone gives new lines the same columns as the bill's line table.
            DataTable picked = bill.Tables[1].Clone();
            foreach (string name in items)
            {
                DataRow r = picked.NewRow();
                // GetFeeCode returns comma-separated values; the first part is the item code, e.g.
                // "F13A" for "Declaring 13".
                r["ServiceItemCode"] = fee.GetFeeCode(name, "1").Split(',')[0];
                r["ServiceItemName"] = name;
                // The price comes from the fee table for type "1", e.g. 120 for "Declaring 13",
                // and a quantity of 1 makes Amount equal to it.
                r["Price"] = r["Amount"] = fee.GetFeeAmt(name, "1");
                r["Number"] = 1;
                r["CustomsCode"] = decl;
                picked.Rows.Add(r);
            }
            Assert.Equal(items.Length, fee.AddDetail(bill.Tables[1], id, picked.Select()));
            // Adding the same rows a second time still reports items.Length, but the saved bill
            // keeps one line per item, as the later tests count two lines for two items.
            Assert.Equal(items.Length, fee.AddDetail(bill.Tables[1], id, picked.Select()));
            Assert.True(fee.SaveData(bill, type) > 0);
            return id;
        }

        internal static string[] Rows(DataTable t, params string[] columns)
        {
            return Rows(t.Select(), columns);
        }

        static string[] Rows(DataRow[] rows, params string[] columns)
        {
            // Convert.ToString turns DBNull into "", so an empty field shows as nothing between
            // colons; e.g. "Declaring 13" and 120 give "Declaring 13:120".
            return rows.Select(r => string.Join(":", columns.Select(c => Convert.ToString(r[c])))).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ReceivableBillIsListedAuditedCarriedPricedAndDeleted()
        {
            FeeLogic fee = new FeeLogic();
            long id = NewBill(fee, "1", Var.Userid, RevDecl, 913, DateTime.Now, "Declaring 13", "Inspection 13");
            Assert.Equal(1, fee.isExists("FC13-" + id));
            Assert.Equal(2, fee.OwnerRetrieveRow(RevDecl, "1").Tables[1].Rows.Count);
            DataRow listed = fee.RetrieveRowList("1", " and F.ID=" + id).Rows.Cast<DataRow>().Single();
            Assert.StartsWith("SKF", listed["BillNo"].ToString());
            // Before any approval the leader column shows "/".
            Assert.Equal("/", listed["leader"]);

            // audited: the status, and the approval shown with the approver's group
            Assert.Equal(1, fee.SetAuditing(id.ToString(), "1"));
            Assert.Equal("1", fee.isAuditing(id.ToString()));
            new CallService().ExecuteSql("insert into t_Approved_Doc (A_ID, ClientModule, PersonnelID, UserCode, ApproveResult, ApproveTime) values (" + id + ",'Fee','P13','P13',1,'2024-05-06 07:08:09');"
                + "insert into t_Personnel (Usercode, Personnelname, UserGroupName) values ('P13','Person 13','Finance 13')");
            // After an approval row is added, leader wraps the approver's group, 'Finance 13',
            // from t_Personnel.
            Assert.Equal("已Finance 13审核", fee.AuditRowList(" and F.ID=" + id + " and F.AuditStatus='1'").Rows.Cast<DataRow>().Single()["leader"]);

            // carried: the declaration's payable fee of the bill's lines becomes a receivable fee charged to the bill's customer
            DataSet pay = fee.FeeRetrieveRow(RevDecl, "2");
            DataRow p = pay.Tables[0].NewRow();
            p["ID"] = new CallService().GetTableId("t_financial_fee");
            p["finacial_mid"] = id;
            p["CustomsId"] = RevDecl;
            p["FeeType"] = "2";
            p["IsStatistics"] = 1;
            pay.Tables[0].Rows.Add(p);
            foreach (DataRow line in fee.RetrieveRow(id).Tables[1].Rows)
            {
                DataRow l = pay.Tables[1].NewRow();
                foreach (string c in new[] { "ServiceItemName", "Number", "Price", "Amount", "OptMark" }) l[c] = line[c];
                l["IDD"] = line["ID"];
                pay.Tables[1].Rows.Add(l);
            }
            // BecomeRevFee must produce a receivable fee on the declaration, charged to 913 with
            // the customer's name as ObjectCode, and a bill whose lines mirror the copied ones.
            fee.BecomeRevFee(pay);
            DataTable received = fee.FeeRetrieveRow(RevDecl, "1").Tables[0];
            Assert.Equal(new[] { "913:Customer 913" }, Rows(received, "ChargeObject", "ObjectCode"));
            DataTable carried = fee.RetrieveRow((long)received.Rows[0]["FinancialId"]).Tables[1];
            Assert.Equal(new[] { "Declaring 13:120", "Inspection 13:80" }, Rows(carried, "ServiceItemName", "Amount"));

            // priced: the fee table's code and rate for each carried line
            fee.SetRetrieveFee(received, carried.Select(), RevDecl);
            // Only rows with F13 codes are compared; each has the fee table's rate as UnitPrice
            // and its price as Price.
            Assert.Equal(new[] { "F13A:0.06:120", "F13B:0.03:80" }, Rows(received, "ObjectCode", "UnitPrice", "Price").Where(s => s.StartsWith("F13")));

            // a saved bill is neither returned nor voided: its head and its lines stay
            fee.DelBill(id);
            fee.DeleFeeRowList(id);
            // A bill still marked isSave "1" is left alone by both deletes: one head and two lines
            // remain.
            Assert.Equal(new[] { 1, 2 }, fee.RetrieveRow(id).Tables.Cast<DataTable>().Select(t => t.Rows.Count));

            // one line changed (the lines' own key), then the bill, once unsaved, deleted
            DataSet bill = fee.RetrieveRow(id);
            bill.Tables[1].Select("ServiceItemCode='F13A'")[0]["Amount"] = 99;
            bill.Tables[0].Rows[0]["isSave"] = "0";
            // Two changed rows, the head and one line, are saved, and the other line keeps 80.
            Assert.Equal(2, fee.SaveData(bill, "1"));
            Assert.Equal(new[] { "F13A:99", "F13B:80" }, Rows(fee.RetrieveRow(id).Tables[1], "ServiceItemCode", "Amount"));
            // Once isSave is "0", DelBill removes the head and every line.
            fee.DelBill(id);
            Assert.All(fee.RetrieveRow(id).Tables.Cast<DataTable>(), t => Assert.Empty(t.Rows));
        }

        [Fact]
        public void ARestrictedUserListsOwnReceivableBills_BillsNumberedBySkfOrFkf()
        {
            FeeLogic fee = new FeeLogic();
            long admins = NewBill(fee, "1", Var.Userid, ListDecl, 913, DateTime.Now, "Declaring 13");
            long payable = NewBill(fee, "2", Var.Userid, ListDecl, 913, DateTime.Now, "Declaring 13");
            long others = NewBill(fee, "1", 913013, ListDecl, 913, DateTime.Now, "Declaring 13");
            string these = " and F.ID in (" + admins + "," + payable + "," + others + ")";
            Assert.StartsWith("FKF", fee.RetrieveRowList("2", these).Rows[0]["BillNo"].ToString());
            // The admin session sees both receivable bills, its own and 913013's.
            Assert.Equal(new[] { admins + "", others + "" }, Rows(fee.RetrieveRowList("1", these), "ID"));

            // User 913013 is linked to customer 913013 in both uf_tab_customs and
            // uf_tab_log_userkh, which is what makes its session restricted.
            new CallService().ExecuteSql("insert into uf_tab_user (userid, userno, username, password, userstatus, workgroupid) values (913013,'fee13','Fee 13','fee13','1',1);"
                + "insert into uf_tab_customs (customsid, csid) values (913013,913013); insert into uf_tab_log_userkh (userid, customsid) values (913013,913013)");
            try
            {
                CallService cs = new CallService();
                Assert.Equal(99, cs.Login("fee13", "fee13"));
                // Loads the new user's session globals, which the lists below filter on.
                cs.GetOrgInfo();
                Assert.Equal(new[] { others + "" }, Rows(fee.RetrieveRowList("1", these), "ID"));
                // The restriction applies only to receivables: the admin's payable bill is still
                // listed for this user.
                Assert.Equal(new[] { payable + "" }, Rows(fee.RetrieveRowList("2", these), "ID"));
                Assert.Equal(new[] { others + "" }, Rows(fee.AuditRowList(these), "ID"));
            }
            finally
            {
                // Logs the admin back in even when an assertion fails, so later tests run with the
                // usual session.
                LoggedIn();
            }
        }

        [Fact]
        public void CarryFeeIsPushedOncePerDeclaration_CollectedFeesAndTaxBillLinesAreTakenIn()
        {
            FeeLogic fee = new FeeLogic();
            DataTable carry = new DataTable();
            foreach (string c in new[] { "CustomsID", "ClientNo", "CarryFeeType", "CarryFeeTypeName", "ChargeObject", "BillNo" }) carry.Columns.Add(c);
            carry.Rows.Add("913001", "TRUCK13", "C13", "Container 13", "800", "");
            fee.InsertCarryFee(carry.Rows[0], "2");
            carry.Rows[0]["ChargeObject"] = "900";
            // Pushing the same declaration again updates its single fee row: isFinancial stays 1
            // and the amount becomes 900.
            fee.InsertCarryFee(carry.Rows[0], "2");
            carry.Rows.Add("913002", "TRUCK13", "C13", "Container 13", "500", "");
            fee.InsertCarryFee(carry.Rows[1], "2");
            Assert.Equal(1, fee.isFinancial("913001"));
            // ChargeObject carries the pushed amount, 900 in place of 800, and CarryFeeValue shows
            // 913, the ID of charge object TRUCK13.
            Assert.Equal(new[] { "DEC13-1:913:900" }, Rows(fee.GetCustomPayFee(913001), "BillNo", "CarryFeeValue", "ChargeObject"));
            Assert.Equal(new[] { "DEC13-2:913:500" }, Rows(fee.GetCustomPayFee(913002), "BillNo", "CarryFeeValue", "ChargeObject"));
            Assert.Equal(new[] { "运费" }, Rows(fee.GetPayFeeName(913001), "ServiceItemName"));

            // fees collected for trade B13 replace the declaration's fee rows on the form
            DataTable fees = fee.FeeRetrieveRow(913001, "2").Tables[0];
            fee.GetCsFee("B13", fees, "2", "CT13", 913001);
            // Only D13C's 'Collected 13' is added; D13D belongs to trade B13X and D13E is not
            // counted. One row ends with OptMark 3 and no name.
            Assert.Equal(new[] { ":3", "Collected 13:1" }, Rows(fees, "ServiceItemName", "OptMark"));

            // a tax bill's lines that are not voided, each once
            DataSet tab = fee.TabRetrieveRow(913001, "1");
            Assert.Equal(1, fee.isTab("913001"));
            DataTable lines = fee.RetrieveRow(0).Tables[1];
            // The tax bill's OptMark '3' line is left out, so each variant takes only the one
            // Declaring line.
            Assert.Equal(1, fee.AddTabDetail(lines, 0, tab.Tables[1].Select()));
            Assert.Equal(1, fee.AddTabDetail2(lines, 0, tab.Tables[1].Select()));
        }

        [Fact]
        public void APushedFreightMadeReceivable_KeepsItsCustomerWhenTheFreightChanges()
        {
            FeeLogic fee = new FeeLogic();
            long bill = NewBill(fee, "1", Var.Userid, 913040, 913, DateTime.Now, "Declaring 13");
            DataTable carry = new DataTable();
            foreach (string c in new[] { "CustomsID", "ClientNo", "CarryFeeType", "CarryFeeTypeName", "ChargeObject", "BillNo" }) carry.Columns.Add(c);
            carry.Rows.Add("913040", "TRUCK13", "C13", "Container 13", "800", "");
            fee.InsertCarryFee(carry.Rows[0], "2");
            DataSet pay = fee.FeeRetrieveRow(913040, "2");
            // Linking the payable head to the bill turns the freight into a receivable on that
            // bill.
            pay.Tables[0].Rows[0]["finacial_mid"] = bill;
            fee.BecomeRevFee(pay);
            carry.Rows[0]["ChargeObject"] = "900";
            // Changing the freight afterwards updates the payable side to 900 but leaves the
            // receivable's customer 913.
            fee.InsertCarryFee(carry.Rows[0], "2");
            Assert.Equal(new[] { "913:Customer 913" }, Rows(fee.FeeRetrieveRow(913040, "1").Tables[0], "ChargeObject", "ObjectCode"));
            Assert.Equal(new[] { "900" }, Rows(fee.FeeRetrieveRow(913040, "2").Tables[0], "ChargeObject"));
            // pushed again: the receivable it made is found and taken up, not made twice
            pay = fee.FeeRetrieveRow(913040, "2");
            pay.Tables[0].Rows[0]["finacial_mid"] = bill;
            // A second push finds the receivable it made earlier, so there is still exactly one
            // receivable row.
            fee.BecomeRevFee(pay);
            Assert.Equal(new[] { "913:Customer 913" }, Rows(fee.FeeRetrieveRow(913040, "1").Tables[0], "ChargeObject", "ObjectCode"));
        }

        [Fact]
        public void FeesAddedByGetCsFeeAndSetRetrieveFee_TakeLaterChanges_AnUnknownFeeHasNoPrice()
        {
            FeeLogic fee = new FeeLogic();
            DataSet set = fee.FeeRetrieveRow(913030, "2");
            // Adds 'Collected 13' with its collected unit price 50.
            fee.GetCsFee("B13", set.Tables[0], "2", "CT13", 913030);
            DataTable picked = new DataTable();
            picked.Columns.Add("ServiceItemName"); picked.Columns.Add("Amount");
            picked.Rows.Add("Declaring 13", "120"); picked.Rows.Add("Unknown 13", "10");
            // 'Declaring 13' takes the fee table's rate 0.06; 'Unknown 13' is not in the fee table
            // and gets no UnitPrice.
            fee.SetRetrieveFee(set.Tables[0], picked.Select(), 913030);
            Assert.Equal(3, fee.SaveFeeData(set));
            // Marks the saved rows as unchanged, so the price edits that follow are saved as
            // changes to rows that already exist.
            set.AcceptChanges();
            foreach (DataRow r in set.Tables[0].Rows) r["Price"] = 7;
            fee.SaveFeeData(set);
            Assert.Equal(new[] { "Collected 13:50:7", "Declaring 13:0.06:7", "Unknown 13::7" },
                Rows(new CallService().GetDt("select * from t_financial_fee where CustomsId=913030"), "ServiceItemName", "UnitPrice", "Price"));
        }

        [Fact]
        public void UnknownFeesGiveMinus1And0_ContainerAndTruckListsFromTheirTables()
        {
            FeeLogic fee = new FeeLogic();
            // Declaring 13 is a type "1" item, so asking for it as type "2" returns "-1".
            Assert.Equal("-1", fee.GetFeeCode("Declaring 13", "2"));
            Assert.Equal(0, fee.GetFeeAmt("No such fee 13", "1"));
            // Cname is the item code joined to its charge object with "-"; F13A is not a type "2"
            // item and is absent.
            Assert.Contains("T13-Truck Co", Rows(fee.RetrieveList(), "Cname"));
            Assert.DoesNotContain("F13A-", Rows(fee.RetrieveList(), "Cname"));
            string[] trucks = Rows(fee.GetTruckNO("913001"), "FeeCode", "Cname");
            Assert.Contains("40HQ13:40 ft 13", trucks);
            Assert.DoesNotContain("20GP13:20 ft 13", trucks);
        }

        [Fact]
        public void PriceSetupSavedComesBack_PricesKeptByTypeAndFee()
        {
            ComputeFeeLogic logic = new ComputeFeeLogic();
            DataSet set = logic.RetrieveRow();
            // Table 0 holds the price type and its date, table 1 the price per type and fee, and
            // table 2 the type's fees; the five added rows are saved as five.
            set.Tables[0].Rows.Add(913001L, DateTime.Today);
            set.Tables[1].Rows.Add(913001L, 1L, 10m);
            set.Tables[1].Rows.Add(913001L, 2L, 20m);
            set.Tables[2].Rows.Add(913001L, 1L);
            set.Tables[2].Rows.Add(913001L, 2L);
            Assert.Equal(5, logic.SaveData(set));

            set = logic.RetrieveRow();
            set.Tables[1].Select("Unitpricetypeid=913001 and feeid=2")[0]["price"] = 25m;
            set.Tables[2].Select("Unitpricetypeid=913001 and feeid=1")[0].Delete();
            // One changed price and one deleted fee link count as two saved rows.
            Assert.Equal(2, logic.SaveData(set));
            set = logic.RetrieveRow();
            Assert.Contains("913001", Rows(set.Tables[0], "unitpricetypeid"));
            Assert.Equal(new[] { "1:10", "2:25" }, Rows(set.Tables[1].Select("Unitpricetypeid=913001"), "feeid", "price"));
            Assert.Equal(new[] { "2" }, Rows(set.Tables[2].Select("Unitpricetypeid=913001"), "feeid"));

            DataSet protocols = logic.RetrieveRow2();
            protocols.Tables[0].Rows.Add(913001L, DateTime.Today);
            // Protocols go through RetrieveRow2 and SaveData2; the one added row is saved and read
            // back.
            Assert.Equal(1, logic.SaveData2(protocols));
            Assert.Contains("913001", Rows(logic.RetrieveRow2().Tables[0], "protocolid"));
        }
    }
}
