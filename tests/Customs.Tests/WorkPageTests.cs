/*
 * Checks the reminder queries behind the work page, and the page itself, on rows added once per
 * test run. Each list gets a row that should show today and a near miss that should not. The query
 * tests call CustomsLogic, CsLogic and OparateEmp directly. The page test opens FrmFrame and reads
 * the tip label and grids that UserMyWork fills. It adds a trend, reselects the main tab to see
 * the refresh, then sets a new tip interval through its dialog and checks both the timer and the
 * INI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using customs;
using customs_bll;
using GlobaVariable;
using MyControls;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // The work page's calls and the page itself, behind the licence check (Login answers 99), on
    // rows made here: for each list one row that qualifies today and one that does not.
    [Collection("server")]
    public class WorkPageTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this static flag keeps the inserts to once
        /// per run; inserting twice would double counts such as the 2 in showtip.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// Read once so every seeded time and every expected date use the same day.
        /// </summary>
        static readonly DateTime today = DateTime.Today;
        /// <summary>
        /// Keeps only the rows whose update_time falls on the server's current day.
        /// </summary>
        const string PageWhere = "datediff(day,update_time,getdate())=0";

        public WorkPageTests(ServerFixture server)
        {
            LoggedIn();
            if (seeded) return;
            seeded = true;
            string[] rows = {
                // customers waiting for the first audit: K1 and K2 (K3's card and K4 are not waiting)
                "insert into all_kh (serial, valid_ind) values ('WP-K1','80170'),('WP-K2','80170'),('WP-K3','80170'),('WP-K4','80180')",
                "insert into all_kp (cke01, valid_ind) values ('WP-K1','80170'),('WP-K2','80170'),('WP-K3','80180'),('WP-K4','80170')",
                // messages to user 1: two unread and valid; one read, one voided, one to user 2
                "insert into all_remark (REMARK_PERSON, is_read, valid_ind) values ('1','0',null),('1','0','80170'),('1','1',null),('1','0','80360'),('2','0',null)",
                "insert into t_trends (userid, title, memo, createtime) values (1,'WP trend today','',"+ D(today.AddSeconds(1)) + "),"
                    + "(1,'WP trend yesterday',''," + D(today.AddHours(-1)) + "),(2,'WP trend of user 2',''," + D(today.AddSeconds(1)) + ")",
                // birthdays 28 years ago today and tomorrow
                "insert into OaStaff (OaStaffId, EmpNm, Disabled) values (9101,'WP birthday today','0'),(9102,'WP birthday tomorrow','0')",
                "insert into EmpInfo (EmpId, EmpNm, BirthdayDt, OaStaffId) values (9101,'WP birthday today'," + D(today.AddYears(-28)) + ",9101),"
                    + "(9102,'WP birthday tomorrow'," + D(today.AddDays(1).AddYears(-28)) + ",9102),"
                    + "(9103,'WP contract ends in 1 day',null,null),(9104,'WP contract ends in 5 days',null,null)",
                // 9104's older contract ends tomorrow, but only the latest one counts
                "insert into EmpContract (EmpContractId, EmpId, BeginDt, EndDt) values (9103,9103," + D(today.AddYears(-1)) + "," + D(today.AddDays(1)) + "),"
                    + "(9104,9104," + D(today.AddYears(-1)) + "," + D(today.AddDays(5)) + "),(9105,9104," + D(today.AddYears(-2)) + "," + D(today.AddDays(1)) + ")",
                "insert into comcontract (comtitainid, ComContractID, ComContractno, situation_descript, update_time) values "
                    + "(9201,9201,'WP-C today','loaded'," + D(today.AddSeconds(1)) + "),(9202,9202,'WP-C yesterday','left'," + D(today.AddHours(-1)) + ")",
            };
            // Each statement runs on a new CallService, in the order listed.
            foreach (string sql in rows) new CallService().ExecuteSql(sql);
        }

        static string D(DateTime d)
        {
            // Gives a quoted SQL literal with seconds, for example "'2000-01-31 08:05:00'".
            return "'" + d.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        static string[] Column(DataTable t, string column)
        {
            // Every cell becomes a string, and a DBNull becomes an empty one, so lists compare as
            // plain string arrays.
            return t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void ShowtipCountsTheCustomersWaitingForTheFirstAudit()
        {
            // Only WP-K1 and WP-K2 are waiting. K3's card row and K4's customer row have other
            // valid_ind values.
            Assert.Contains("有  2  未提交客户信息等首审", new CustomsLogic().showtip());
        }

        [Fact]
        public void SystrendcountCountsTheUsersUnreadValidMessages()
        {
            // User 1's two unread messages have valid_ind null or 80170. The read one, the 80360
            // one and user 2's message are left out.
            Assert.Equal("! 收到与操作相关消息：2 条， 请到待办事项进行管控！", new CustomsLogic().systrendcount());
        }

        [Fact]
        public void RetrieveTrendListsTheUsersTrendsOfToday()
        {
            // Yesterday's trend is only an hour before midnight, and user 2's trend is today, but
            // neither shows.
            Assert.Equal(new[] { "WP trend today" }, Column(new CsLogic().RetrieveTrend(), "title"));
        }

        [Fact]
        public void BirthdayRemindListsTodaysBirthdaysWhateverTheYear()
        {
            DataTable t = new OparateEmp().BirthdayRemind("");
            Assert.Equal(new[] { "WP birthday today" }, Column(t, "姓名"));
            // The 日期 column holds the real birth date, 28 years back, not this year's date.
            Assert.Equal(today.AddYears(-28).ToString("yyyy-MM-dd"), t.Rows[0]["日期"]);
        }

        [Fact]
        public void EmpContRemindListsTheLatestContractsEndingWithinTwoDays()
        {
            DataTable t = new OparateEmp().EmpContRemind("");
            // 9104's latest contract ends in five days, outside the window, so its older contract
            // that ends tomorrow is ignored.
            Assert.Equal(new[] { "WP contract ends in 1 day" }, Column(t, "姓名"));
            // The 日期 column holds today's date, not the contract's end date.
            Assert.Equal(today.ToString("yyyy-MM-dd"), t.Rows[0]["日期"]);
        }

        [Fact]
        public void RemindContractListListsTheContractsUpdatedToday()
        {
            Assert.Equal(new[] { "WP-C today" }, Column(new CsLogic().RemindContractList(PageWhere), "ComContractno"));
        }

        // The main window shows the page first; selecting 工作 refreshes it through BaseOp.WorkRefresh;
        // the page's button sets the refresh interval through FrmSeTipTimer.
        [Fact]
        public void PageShowsTipsAndListsRefreshesOnTheWorkTabAndTakesANewTipTimer()
        {
            // OparateIni keeps OrderP.ini beside the program, under the test host the host's folder: a copy here.
            string ini = Path.Combine(Path.GetTempPath(), "workpage-" + Guid.NewGuid().ToString("N") + ".ini");
            // The copy sets TipTimer to 40s, which the page must turn into 40000 ms.
            File.WriteAllText(ini, "[Explain]\nTipTimer=40s\n");
            // The INI in use before, put back in the finally block.
            string shippedIni = UseIni(ini);
            // An empty role table, so the frame builds its menus with no role rows.
            Var.Roletable = new DataTable();
            Var.Roletable.Columns.Add("menuname");
            FrmFrame frame = new FrmFrame();
            frame.Show();
            Application.DoEvents();
            try
            {
                TabPage main = Field<TabPage>(frame, "TabMain");
                UserMyWork page = Assert.IsType<UserMyWork>(main.Controls[0]);
                Assert.Contains("有  2  ", Field<Label>(page, "Lbl_Tip").Text);
                Assert.Contains("消息：2 条", Field<Label>(page, "Lbl_Tip").Text);
                Func<string, string, string[]> shown = (grid, column) =>
                    Column((DataTable)Field<DataGridView>(page, grid).DataSource, column);
                Assert.Equal(new[] { "WP trend today" }, shown("Dg_Trend", "title"));
                Assert.Equal(new[] { "WP birthday today" }, shown("Dg_Birthday", "姓名"));
                Assert.Equal(new[] { "WP contract ends in 1 day" }, shown("Dg_EmpCont", "姓名"));
                Assert.Equal(new[] { "WP-C today" }, shown("Dg_Contract", "ComContractno"));
                // A row count of 1 also shows that the grid adds no blank new-row line.
                Assert.Equal(1, Field<DataGridView>(page, "Dg_Trend").Rows.Count);

                Timer timer = Field<Timer>(page, "TipTimer");
                Assert.True(timer.Enabled);
                Assert.Equal(40000, timer.Interval);

                // Stamped now, so it counts as today's trend for user 1, but only a refresh can
                // show it.
                new CallService().ExecuteSql("insert into t_trends (userid, title, memo, createtime) values (1,'WP trend added',''," + D(DateTime.Now) + ")");
                try
                {
                    QQTabControl tabs = Field<QQTabControl>(frame, "MyTabList");
                    // Opening another tab moves the selection away from the main tab, so selecting
                    // the main tab again is a real change that triggers the refresh.
                    Customs.Public.BaseOp.Addtab(new Form { Name = "WpOther", Text = "other" });
                    Assert.NotSame(main, tabs.SelectedTab);
                    tabs.SelectedTab = main;
                    Assert.Equal(new[] { "WP trend today", "WP trend added" }, shown("Dg_Trend", "title"));
                }
                finally
                {
                    // Removed even when the check fails, so RetrieveTrend in the other tests still
                    // sees one trend.
                    new CallService().ExecuteSql("delete from t_trends where title = 'WP trend added'");
                }

                WhenOpen<FrmSeTipTimer>(dialog =>
                {
                    // The ten-minute choice: "10m" in the INI and 600000 ms on the timer.
                    Field<RadioButton>(dialog, "RBt10m").Checked = true;
                    Field<Button>(dialog, "Btn_ok").PerformClick();
                });
                Field<Button>(page, "Btn_SetTipTimer").PerformClick();
                // The timer takes the new interval at once and keeps running.
                Assert.Equal(600000, timer.Interval);
                Assert.True(timer.Enabled);
                // The choice is saved as "10m" in the same Explain section the page read "40s"
                // from.
                Assert.Equal("10m", BaseOp.ReadIniData("Explain", "TipTimer", ""));
            }
            finally
            {
                UseIni(shippedIni);
                File.Delete(ini);
                frame.Close();
                frame.Dispose();
            }
        }
    }
}
