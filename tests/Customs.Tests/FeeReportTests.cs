/*
 * Checks the server's fee reports and fee calls on a fixed set of bills saved once through
 * FeeLogic.NewBill and raw SQL. The constructor runs FeeTests.Seed for the shared fee items, logs
 * in, and seeds only on the first construction, so every test reads the same data. March 2019
 * receivables are 921's 5 March bill (Declaring 120 plus Inspection 80, audited) and 922's 120;
 * 921's payable bill of 31 March 18:00 holds Inspection 80; the April bill lies outside the
 * period. Every expected total below follows from these rows.
 */
using System;
using System.Data;
using customs_bll;
using GlobaVariable;
using Xunit;
using static Customs.Tests.FeeTests;

namespace Customs.Tests
{
    // The server's fee reports and fee calls through CallService, as a form calls them, on bills saved by
    // FeeLogic for customers 921 and 922 in March and April 2019 (declarations 921001-921003).
    [Collection("server")]
    public class FeeReportTests
    {
        /// <summary>
        /// Static so the seeding survives the new instance that xUnit creates for each test.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Id of customer 921's March receivable bill, the only one audited.
        /// </summary>
        static long march921;
        const string From = "2019-03-01", To = "2019-03-31";
        readonly CallService cs;

        public FeeReportTests(ServerFixture server)
        {
            Seed();
            cs = UiSupport.LoggedIn();
            if (seeded) return;
            seeded = true;
            FeeLogic fee = new FeeLogic();
            march921 = NewBill(fee, "1", Var.Userid, 921001, 921, new DateTime(2019, 3, 5), "Declaring 13", "Inspection 13");
            NewBill(fee, "2", Var.Userid, 921001, 921, new DateTime(2019, 3, 31, 18, 0, 0), "Inspection 13");
            NewBill(fee, "1", Var.Userid, 921002, 921, new DateTime(2019, 4, 1), "Declaring 13");
            NewBill(fee, "1", Var.Userid, 921003, 922, new DateTime(2019, 3, 7), "Declaring 13");
            // Auditing this bill lets StatFee's audit argument tell it apart from the unaudited
            // April bill.
            fee.SetAuditing(march921.ToString(), "1");
            cs.ExecuteSql("insert into t_customs_declaration (ID, BillNo) values (921001,'DEC21-1'),(921002,'DEC21-2');"
                + "insert into T_financial_tab (id, customsId, feetype, OptMark) values (921,921001,'1','1'),(922,921001,'1','3');"
                + "insert into T_financial_TabDetail (FinancialID, ServiceItemName, Amount, OptMark) values"
                + " (921,'Declaring 13',120,'1'),(921,'Declaring 13',30,'1'),(921,'Inspection 13',80,'3'),(922,'Declaring 13',500,'1')");
        }

        [Fact]
        public void ReceiveSumAndPaySumAddACustomersBillsOfThePeriod()
        {
            // 921's March receivables are 120 + 80 = 200; an empty customer lists every customer,
            // adding 922's 120.
            Assert.Equal(new[] { "921:Customer 921:200" }, Rows(cs.ReceiveSum("921", From, To).Tables[0], "Customerid", "Customername", "Amount"));
            Assert.Equal(new[] { "921:200", "922:120" }, Rows(cs.ReceiveSum("", From, To).Tables[0], "Customerid", "Amount"));
            // Only the Inspection 80 of the payable bill counts for 921 in March.
            Assert.Equal(new[] { "921:80" }, Rows(cs.PaySum("921", From, To).Tables[0], "Customerid", "Amount"));
        }

        [Fact]
        public void AccountLogListsACustomersBillsOfThePeriod()
        {
            // One row per fee type: receivable '1' at 200 and payable '2' at 80.
            Assert.Equal(new[] { "1:200", "2:80" }, Rows(cs.Account_Log("921", From, To).Tables[0], "FeeType", "Amount"));
        }

        [Fact]
        public void NetProfitsIsThePeriodsReceivableLessPayable()
        {
            // Receive 200 + 120 = 320, pay 80, so profit 320 - 80 = 240.
            Assert.Equal(new[] { "320:80:240" }, Rows(cs.NetProfits(From, To).Tables[0], "Receive", "Pay", "Profit"));
        }

        [Fact]
        public void ProfitDetailGivesADeclarationsFeesPerItem()
        {
            // Profit per item is receive less pay: Declaring 120 - 0 = 120, Inspection 80 - 80 =
            // 0.
            Assert.Equal(new[] { "Declaring 13:120:0:120", "Inspection 13:80:80:0" },
                Rows(cs.Profit_Detail(921001).Tables[0], "ServiceItemName", "Receive", "Pay", "Profit"));
        }

        [Fact]
        public void StatFeeSumsPerCustomerAndItem_ByPeriodDeclarationAndAuditStatus()
        {
            Assert.Equal(new[] { "921:Declaring 13:120", "921:Inspection 13:80" },
                Rows(cs.StatFee("921", "", From, To, "", "", "1", "").Tables[0], "Customerid", "ServiceItemName", "Amount"));
            // DEC21-2 is declaration 921002, whose only bill is the April one with no period
            // given.
            Assert.Equal(new[] { "921:Declaring 13:120" }, Rows(cs.StatFee("", "DEC21-2", "", "", "", "", "1", "").Tables[0], "Customerid", "ServiceItemName", "Amount"));
            // With no period, the last argument "1" leaves out the unaudited April bill, so only
            // march921's lines remain.
            Assert.Equal(new[] { "Declaring 13:120", "Inspection 13:80" }, Rows(cs.StatFee("921", "", "", "", "", "", "1", "1").Tables[0], "ServiceItemName", "Amount"));
        }

        [Fact]
        public void StatFeeDetailListsTheLinesTheWherePicks()
        {
            // The where clause is appended as written and refers to the alias F.
            Assert.Equal(new[] { "922:Declaring 13:120" }, Rows(cs.StatFeeDetail(" and isnull(F.Customerid,0)=922", "1").Tables[0], "Customerid", "ServiceItemName", "Amount"));
        }

        [Fact]
        public void StatTabFeeSumsADeclarationsTaxBillLines()
        {
            Assert.Equal(new[] { "Declaring 13:150" }, Rows(cs.StatTabFee(921001, "1").Tables[0], "ServiceItemName", "Amount"));
        }

        [Fact]
        public void GetCsFeeWritesTheDeclarationsFeesOnce_FeeLogicListsThem()
        {
            cs.GetCsFee(921001, Var.Username);
            // The second call must add nothing: each item appears once, with the fee table's code.
            cs.GetCsFee(921001, Var.Username);
            Assert.Equal(new[] { "Declaring 13:120:F13A", "Inspection 13:80:F13B" },
                Rows(new FeeLogic().FeeRetrieveRow(921001, "1").Tables[0], "ServiceItemName", "Amount", "ObjectCode"));
        }

        [Fact]
        public void SetValidFeeConfirmsThatFee()
        {
            cs.GetCsFee(921002, Var.Username);
            DataTable fees = new FeeLogic().FeeRetrieveRow(921002, "1").Tables[0];
            // Confirming only the Inspection fee sets its isSave to 1 while Declaring stays 0.
            cs.SetValidFee((long)fees.Select("ServiceItemName='Inspection 13'")[0]["Id"]);
            Assert.Equal(new[] { "Declaring 13:0", "Inspection 13:1" }, Rows(new FeeLogic().FeeRetrieveRow(921002, "1").Tables[0], "ServiceItemName", "isSave"));
        }

        [Fact]
        public void FeeAmtGivesADeclarationsFeesPerItem()
        {
            cs.GetCsFee(921003, Var.Username);
            Assert.Equal(new[] { "Declaring 13:120", "Inspection 13:80" }, Rows(cs.FeeAmt("", "", 921003, "1", ""), "ServiceItemName", "Amount"));
            Assert.Equal(new[] { "Inspection 13:80" }, Rows(cs.FeeAmt("", "", 921003, "1", "Inspection 13"), "ServiceItemName", "Amount"));
            // GetCsFee wrote only type "1" fees for 921003, so type "2" has no rows.
            Assert.Empty(cs.FeeAmt("", "", 921003, "2", "").Rows);
        }

        [Fact]
        public void FeeAmtDetailGivesADeclarationsCarryFees()
        {
            DataTable carry = new DataTable();
            foreach (string c in new[] { "CustomsID", "ClientNo", "CarryFeeType", "CarryFeeTypeName", "ChargeObject", "BillNo" }) carry.Columns.Add(c);
            carry.Rows.Add("921001", "TRUCK13", "C21", "Container 21", "700", "");
            carry.Rows.Add("921002", "TRUCK13", "C21", "Container 21", "300", "");
            // Carry fees of 700 for 921001 and 300 for 921002 are pushed as payable fees.
            foreach (DataRow r in carry.Rows) new FeeLogic().InsertCarryFee(r, "2");
            DataTable all = cs.FeeAmtDetail("", "", 921001, 0, "2", "");
            Assert.Equal(new[] { "C21:运费:700" }, Rows(all, "CarryFeeType", "ServiceItemName", "Amount"));
            // Filtering on the row's Id and on its name returns the same single 700 row.
            Assert.Equal(new[] { "C21:运费:700" }, Rows(cs.FeeAmtDetail("", "", 921001, (long)all.Rows[0]["Id"], "2", "运费"), "CarryFeeType", "ServiceItemName", "Amount"));
            // An Id that matches no fee of the declaration gives an empty table.
            Assert.Empty(cs.FeeAmtDetail("", "", 921001, (long)all.Rows[0]["Id"] + 1, "2", "").Rows);
        }
    }
}
