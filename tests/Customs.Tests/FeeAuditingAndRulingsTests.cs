/*
 * Drives FeeAuditing's fee-approval lists and approvals, and PdLogic's rulings, through the shared
 * server after a login, seeding rows with raw SQL through one CallService. Rate and Fee key a
 * sample-rate year and a fee row by the same id, so one id ties a fee to its customs code 'SR'
 * plus id and to that code's date window. Listed narrows any result to the test's own ids, so rows
 * left by other tests never change an assertion. Holds computes the same window in C#, so the
 * expected lists stay right on whatever day the suite runs. Tests that replace Var.UserCs put it
 * back, because it is global state.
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
    // The Oracle classes (issue 17) against the stand-in: FeeAuditing (fee approval) and PdLogic
    // (rulings), called as a form would, with Var as the login leaves it behind the licence check.
    [Collection("server")]
    public class FeeAuditingAndRulingsTests
    {
        /// <summary>
        /// Made by LoggedIn for each test instance, since xUnit builds the class anew per test; all
        /// seeding SQL and direct reads go through it.
        /// </summary>
        readonly CallService cs;

        /// <summary>
        /// Logging in here means every test starts with Var as the login sets it, whatever an
        /// earlier test changed.
        /// </summary>
        public FeeAuditingAndRulingsTests(ServerFixture server)
        {
            cs = LoggedIn();
        }

        // A sample-rate year for the customs code of S151SID id: state, and the date its window counts from.
        void Rate(long id, int state, DateTime start)
        {
            // The s151s row maps id to the customs sign 'SR' plus id, e.g. 917101 to 'SR917101',
            // which is the key the sample-rate year below is stored under.
            cs.ExcStr("insert into s151s (s151sid, CUSTSIGN) values (" + id + ", 'SR" + id + "')");
            // The start date is split into text year, month and day columns; state chooses the
            // rule, 1 or 2 windowed and 4 always due, as the tests below use them.
            cs.ExcStr("insert into ID_SAMPLERATE_YEAR (CUSTOMSCODE, USERMSG, state, yearno, month, DAYS) values ('SR" + id
                + "', 'Administrator', " + state + ", '" + start.Year + "', '" + start.Month + "', '" + start.Day + "')");
        }

        // A fee row of VW_C_FEEAUDITING (S151SID = id) whose customs code the user may see.
        void Fee(long id, long seid, long user = 1, string status = "B")
        {
            // s221asq, S151SID and H2004SQ all take the same id, so one number finds the fee, its
            // customs row and its sample-rate year; a positive seid marks an express fee and a
            // negative one a mail fee.
            cs.ExcStr("insert into VW_C_FEEAUDITING (seid, S512AUSR, FSTATUS, cpmsign, s221asq, S151SID, H2004SQ) values ("
                + seid + ", " + user + ", '" + status + "', 0, " + id + ", " + id + ", " + id + ")");
            // s221a13f1 'CC917' is the customs code the next line grants to 'Administrator', which
            // is what makes the fee visible to the logged-in user.
            cs.ExcStr("insert into s221a (s221asq, seid, s221a13f1) values (" + id + ", " + seid + ", 'CC917')");
            cs.ExcStr("insert into VW_COMPLIANCE_PERMISSION (CUSTOM_CODE, USERNAME) values ('CC917', 'Administrator')");
        }

        static long[] Listed(DataSet ds, params long[] ids)
        {
            // Reads S151SID from every row of the first table, keeps only the given ids and sorts
            // them; e.g. rows 5, 917102, 917101 with ids {917101, 917102} give [917101, 917102]. A
            // row returned twice would appear twice.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["S151SID"])).Where(ids.Contains).OrderBy(i => i).ToArray();
        }

        // The window of a state 1 or 2 year: from its date plus 14 days to Dec 30 of its year.
        static bool Holds(DateTime start)
        {
            // E.g. a start of Dec 10 holds from Dec 24 to Dec 30. A start of Dec 21 last year
            // never holds on Jan 5, because its window closed on Dec 30 last year.
            return start.AddDays(14) <= DateTime.Today && DateTime.Today <= new DateTime(start.Year, 12, 30);
        }

        [Fact]
        public void FeeDueToday_IsListedByItsBranchAlone()
        {
            // Fifteen days after its date a state 1 row is due; on the days no window holds (Dec 31,
            // early January) the rows are state 4, due whatever the date.
            DateTime start = DateTime.Today.AddDays(-15);
            // On days outside the window state 4 is used instead, so every seeded row is due and
            // the branch assertions below still hold.
            int state = Holds(start) ? 1 : 4;
            Fee(917101, 917101);                  // an express fee (SEID > 0)
            Fee(917102, -917102);                 // a mail fee (SEID < 0), approved in S221M_COMPLIANCE
            // The mail fee must have its S221M_COMPLIANCE row; its ITEMNO matches the fee id.
            cs.ExcStr("insert into S221M_COMPLIANCE (CPMNO, CPMSIGN, CMRSIGN, LOGINNO, ITEMNO, CONVERSIONFLAG) values (917102, 0, 0, 'L917', 917102, 0)");
            // an express mail item the user handles on feeauditing.aspx
            cs.ExcStr("insert into VW_COMPLANCE_EXPRESSMAIL (cpmsign, loginno, itemno, conversionflag, S151SID, yearno) values (0, 'L917', 917103, 9, 917103, '" + start.Year + "')");
            // This compliance row carries the same LOGINNO and ITEMNO as the express-mail view row
            // above.
            cs.ExcStr("insert into S221M_COMPLIANCE (LOGINNO, ITEMNO, CONVERSIONFLAG, Processflag, MKSIGN) values ('L917', 917103, 9, 'A', 917103)");
            // S511m assigns item 917103 to user 1 on page 'feeauditing.aspx', and s512a maps user
            // 1 to account 'L917', the loginno of that item.
            cs.ExcStr("insert into S511m (id, S221MUSR, S221MPN) values (917103, 1, 'feeauditing.aspx')");
            cs.ExcStr("insert into s512a (S512AUSR, s512aaccount) values (1, 'L917')");
            // an express list row
            cs.ExcStr("insert into VW_DEXPRESS_LIST (ID, s221asq, seid, S151SID) values (-1, 917104, 917104, 917104)");
            cs.ExcStr("insert into s221a (s221asq, seid, s221a13f1) values (917104, 917104, 'CC917')");
            // All four ids get a sample-rate year so that only the branch, never the date, decides
            // which id each view returns.
            long[] ids = { 917101, 917102, 917103, 917104 };
            foreach (long id in ids) Rate(id, state, start);

            FeeAuditing fa = new FeeAuditing();
            // Each view name picks its own source, so each call must return only the id seeded for
            // that branch out of the four.
            Assert.Equal(new long[] { 917101 }, Listed(fa.RetrieveRow("VW_C_EXPRESSWH", ""), ids));
            Assert.Equal(new long[] { 917101 }, Listed(fa.RetrieveRow("VW_DFEECHECK_LIST", ""), ids));
            Assert.Equal(new long[] { 917101 }, Listed(fa.RetrieveRow("VW_C_FEEAUDITING", ""), ids));
            Assert.Equal(new long[] { 917102 }, Listed(fa.RetrieveRow("VW_C_MAIL", ""), ids));
            Assert.Equal(new long[] { 917103 }, Listed(fa.RetrieveRow("VW_COMPLIANCE_EXPRESSMAIL", ""), ids));
            Assert.Equal(new long[] { 917104 }, Listed(fa.RetrieveRow("VW_DEXPRESS_LIST", ""), ids));
            // With no arguments RetrieveRow must still include the H2004SQ column that Fee fills.
            Assert.True(fa.RetrieveRow().Tables[0].Columns.Contains("H2004SQ"));
        }

        [Fact]
        public void DateRules_StateOneFromFourteenDaysAfterItsDateInItsYear_StateFourAlways()
        {
            DateTime today = DateTime.Today;
            Fee(917201, 917201); Rate(917201, 1, today.AddDays(-14));               // due from today on
            // A start 13 days back opens the window tomorrow, so this row is never listed today.
            Fee(917202, 917202); Rate(917202, 1, today.AddDays(-13));               // due tomorrow
            // The window of a date last year closed on Dec 30 last year, so this row is never
            // listed.
            Fee(917203, 917203); Rate(917203, 2, today.AddYears(-1).AddDays(-20));  // last year's window
            Fee(917204, 917204); Rate(917204, 4, today);                            // due whatever the date
            long[] listed = Listed(new FeeAuditing().RetrieveRow("VW_DFEECHECK_LIST", ""), 917201, 917202, 917203, 917204);
            Assert.Equal(Holds(today.AddDays(-14)), listed.Contains(917201));
            // Apart from the today-dependent 917201, exactly the state 4 row must come back.
            Assert.Equal(new long[] { 917204 }, listed.Where(i => i != 917201));
        }

        [Fact]
        public void RetrieveRowOfNoArguments_ListsTheUsersFeesDueToday()
        {
            DateTime start = DateTime.Today.AddDays(-20);
            // State 2 when the window holds and state 4 otherwise, so 917501 is due on every day.
            Fee(917501, 917501); Rate(917501, Holds(start) ? 2 : 4, start);            // due
            Fee(917502, 917502); Rate(917502, 4, DateTime.Today);                       // due whatever the date
            Fee(917503, 917503); Rate(917503, 1, DateTime.Today.AddDays(-13));          // due tomorrow
            Assert.Equal(new long[] { 917501, 917502 }, Listed(new FeeAuditing().RetrieveRow(), 917501, 917502, 917503));
        }

        [Fact]
        public void UserWithCustomers_SeesOnlyTheFeesAssignedToHimNotYetApproved()
        {
            DateTime start = DateTime.Today.AddDays(-20);
            // State 4 makes all three due on any date, so only the user filter decides the lists
            // below.
            foreach (long id in new long[] { 917211, 917212, 917213 }) Rate(id, 4, start);
            Fee(917211, 917211);
            Fee(917212, 917212, user: 2);
            Fee(917213, 917213, status: "A");
            // Var.UserCs is global and other tests read it, so it is saved here and restored in
            // finally.
            DataTable old = Var.UserCs;
            try
            {
                // An empty table, with no columns and no rows, applies no user filter: all three
                // fees are listed, including the other user's and the status "A" one.
                Var.UserCs = new DataTable();
                Assert.Equal(new long[] { 917211, 917212, 917213 }, Listed(new FeeAuditing().RetrieveRow("VW_DFEECHECK_LIST", ""), 917211, 917212, 917213));
                Var.UserCs.Columns.Add("csid", typeof(long));
                // One csid row of 1 restricts the list to user 1's fees with status "B"; 917212
                // belongs to user 2 and 917213 has status "A".
                Var.UserCs.Rows.Add(1L);
                Assert.Equal(new long[] { 917211 }, Listed(new FeeAuditing().RetrieveRow("VW_DFEECHECK_LIST", ""), 917211, 917212, 917213));
            }
            finally
            {
                Var.UserCs = old;
            }
        }

        [Fact]
        public void Approve_WritesTheApprovalIntoTheRowOfEachTable()
        {
            // Each table gets a second row, 917399, that must stay untouched, proving Approve
            // changes only the row with the given id.
            cs.ExcStr("insert into E2004 (S211KSPID) values ('917300'), ('917399')");
            cs.ExcStr("insert into D2004 (S211KSPID) values ('917300'), ('917399')");
            cs.ExcStr("insert into S221M_COMPLIANCE (ITEMNO, CONVERSIONFLAG) values (917301, 9), (917301, 0), (917302, 0), (917303, 0)");
            cs.ExcStr("insert into V221R1 (V211RNO) values ('917304')");
            FeeAuditing fa = new FeeAuditing();

            Assert.Equal(1, fa.Approve("E2004", 917300, "Y"));
            // The untouched row appears as '||917399' because its flag and operator stay empty.
            Assert.Equal("Y|Administrator|917300,||917399", cs.GetValue("select group_concat(S211KSP||'|'||S211KSPOPER||'|'||S211KSPID) from E2004"));
            Assert.Equal(1, fa.Approve("D2004", 917300, "N"));
            Assert.Equal("N|Administrator|917300,||917399", cs.GetValue("select group_concat(S211KSP||'|'||S211KSPOPER||'|'||S211KSPID) from D2004"));

            Assert.Equal(1, fa.Approve("S221M_COMPLIANCE", 917301, "Y"));
            Assert.Equal("Y|Administrator", cs.GetValue("select relateflag||'|'||relatefeeoper from S221M_COMPLIANCE where ITEMNO=917301 and CONVERSIONFLAG=9"));
            // The approval time is stamped with the current date, so only its date part is
            // compared.
            Assert.Equal(DateTime.Today, ((DateTime)cs.GetDt("select RELATEFEEAPPTIME from S221M_COMPLIANCE where ITEMNO=917301 and CONVERSIONFLAG=9").Rows[0][0]).Date);
            Assert.Equal("", cs.GetValue("select ifnull(relateflag, '') from S221M_COMPLIANCE where ITEMNO=917301 and CONVERSIONFLAG=0"));
            // The _99 suffix writes S221MFEE and the _0 suffix writes S221MPFEE, both on the same
            // table.
            Assert.Equal(1, fa.Approve("S221M_COMPLIANCE_99", 917302, "Y"));
            Assert.Equal("Y", cs.GetValue("select S221MFEE from S221M_COMPLIANCE where ITEMNO=917302"));
            Assert.Equal(1, fa.Approve("S221M_COMPLIANCE_0", 917303, "Y"));
            Assert.Equal("Y", cs.GetValue("select S221MPFEE from S221M_COMPLIANCE where ITEMNO=917303"));
            Assert.Equal(1, fa.Approve("V221R1", 917304, "Y"));
            Assert.Equal("Y|Administrator", cs.GetValue("select V211RSPR||'|'||V211RSPRNAME from V221R1 where V211RNO='917304'"));
        }

        [Fact]
        public void Ruling_SavedWithItsGoods_ComesBackWithTheEnterprisesName_ThenIsDeleted()
        {
            cs.ExcStr("insert into O_ENTERPRISE (ID, NAME) values (917401, 'Ruling Test Enterprise')");
            PdLogic pd = new PdLogic();
            // InsertRow returns a one-row set whose tableID is already allocated; the test adds
            // the ID and EnterpriseID columns itself, so the saved row links the enterprise seeded
            // above.
            DataSet ds = pd.InsertRow("");
            DataTable t = ds.Tables[0];
            long tableId = (long)t.Rows[0]["tableID"];
            t.Columns.Add("ID", typeof(long));
            t.Columns.Add("EnterpriseID", typeof(long));
            t.Rows[0]["ID"] = tableId;
            t.Rows[0]["EnterpriseID"] = 917401L;
            t.Rows[0]["判单单位"] = "Port office";
            t.Rows[0]["判单时间"] = DateTime.Today;
            Assert.True(pd.SaveData(ds) > 0);
            cs.ExcStr("insert into T_GOODS (tableid) values (" + tableId + "), (" + tableId + ")");
            cs.ExcStr("insert into v_singlerecords (tablename, AppID) values ('o_pdentent', " + tableId + ")");

            DataRow back = pd.RetrieveRowList().Select("tableID=" + tableId).Single();
            Assert.Equal("Ruling Test Enterprise", back["EnterpriseName"]);
            // The extra condition is appended to the query as written, so it starts with " and "
            // and uses the table name o_pdentent.
            Assert.Single(pd.RetrieveRowList(" and o_pdentent.tableID=" + tableId).Rows);
            Assert.Equal("Port office", pd.RetrieveRow(tableId).Tables[0].Rows[0]["判单单位"]);
            Assert.Equal(2, pd.SelectGoods(tableId.ToString(), "", false).Rows.Count);
            Assert.Single(pd.SelectGoods(tableId.ToString(), "o_pdentent", true).Rows);

            // Deleting by tableID must leave RetrieveRow with an empty first table.
            pd.DeleRowList(tableId);
            Assert.Empty(pd.RetrieveRow(tableId).Tables[0].Rows);
        }

        [Fact]
        public void RulingLookups_ReadTheEnterpriseTheEntityAndTheControlPipelines()
        {
            cs.ExcStr("insert into O_ENTERPRISE (ID, NAME) values (917402, 'Lookup Enterprise')");
            // Two o_hs rows for the enterprise, so HsList must return both.
            cs.ExcStr("insert into o_hs (EnterpriseID) values (917402), (917402)");
            cs.ExcStr("insert into O_LEGALENTITY (ID) values (917402)");
            cs.ExcStr("insert into B_CS_SM_PIPELINE (tableid, recid, removesupervisemanner, controlarea, customsarea, producearea, custommanner)"
                + " values (917402, 1, 'release', 'a', 'b', 'c', 'd')");
            cs.ExcStr("insert into B_DE_IE_PIPELINE (tableid, recid, removesupervisemanner, impgoodsname, impunit, modelnumber, custommanner, remark)"
                + " values (917402, 2, 'release', 'f', 'g', 'h', 'i', 'j')");
            PdLogic pd = new PdLogic();

            Assert.Equal(2, pd.HsList("917402").Rows.Count);
            Assert.Equal("Lookup Enterprise", pd.HuyuanKu(" and ot.ID=917402").Rows[0]["NAME"]);
            Assert.Single(pd.TianDaCang(" and ot.ID=917402").Rows);
            // Two where clauses, one for each pipeline table, both aimed at tableid 917402.
            DataTable detail = pd.SelectCustomsDetail(" and p.tableid=917402", " and p.tableid=917402");
            // No remark: Oracle's || takes the NULL part as empty.
            Assert.Equal(new[] { "a；b；c；d；", "f；g；h；i；j" },
                detail.Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["TableID"]) == 917402).Select(r => (string)r["具体布控内容"]).OrderBy(s => s));
        }
    }
}
