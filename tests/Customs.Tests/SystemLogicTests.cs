/*
 * Exercises SystemLogic against the server's database the way its form calls it. One test saves a
 * handheld user from the blank row InsertUser returns, finds it, edits it, then lists the login
 * log and clears it. The other test checks which log rows ReturnUseLogin reports as online. Every
 * row a test makes has a name starting with SLT-.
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
    // SystemLogic (handheld users and their login log) as its form would call it, behind the
    // licence check; the log's rows are put in as the service that writes them would.
    [Collection("server")]
    public class SystemLogicTests
    {
        public SystemLogicTests(ServerFixture server)
        {
            LoggedIn();
        }

        static void Log(params string[] rows)
        {
            // The value tuples are joined with commas into one multi-row insert, and ExcStr must
            // report more than zero rows.
            Assert.True(new CallService().ExcStr("insert into W_CHS_LOGININFO (LOG_USER, LOG_IP, LOG_DATETIME, loginstatus, logindesc, PDA_ID) values "
                + string.Join(",", rows)) > 0);
        }

        [Fact]
        public void SavedUserIsFoundAndTheLoginLogListsUntilCleared()
        {
            SystemLogic sys = new SystemLogic();
            DataTable user = sys.InsertUser();
            // The id of the new row also makes the login name unique, so repeated runs never
            // collide with the Ifexist check.
            long id = (long)user.Rows[0]["UserInfo_ID"];
            string login = "SLT-" + id;
            user.Rows[0]["LOGINNAME"] = login;
            user.Rows[0]["PSW"] = "pw";
            Assert.Equal(1, sys.SaveData(user));
            Assert.Equal(1, sys.Ifexist(login));
            // A name with an apostrophe in it is simply not found and raises no error.
            Assert.Equal(0, sys.Ifexist(login + "'x"));
            DataTable found = sys.SeachrUser(id);
            // A saved user gets status "1", the logged-in organisation, and a freeze date of
            // 1900-01-01.
            Assert.Equal(new object[] { login, "1", Var.Orgid, "1900-01-01" },
                new[] { found.Rows[0]["LOGINNAME"], found.Rows[0]["Status"], found.Rows[0]["Org_Info"], found.Rows[0]["T_CFREEZDATE"] });
            found.Rows[0]["Telephone"] = "12345";
            Assert.Equal(1, sys.SaveData(found));
            Assert.Equal("12345", sys.SeachrUser(id).Rows[0]["Telephone"]);

            Log("('" + login + "','10.0.0.1','2024-05-01 08:00:00',1,'','PDA-1')", "('" + login + "','10.0.0.1','2024-05-01 09:00:00',0,'wrong password','PDA-1')");
            DataTable log = sys.ReturnLog("where t.LOG_USER='" + login + "'");
            // The log lists the later, failed login before the earlier, successful one, with the
            // status shown as text.
            Assert.Equal(new[] { "失败", "成功" }, log.Rows.Cast<DataRow>().Select(r => (string)r["lstatus"]));
            sys.ClearLog();
            // ClearLog empties the whole log, not only this test's rows.
            Assert.Empty(sys.ReturnLog("").Rows);
        }

        [Fact]
        public void OnlineUsersAreTheLatestSuccessfulLoginOfEachUser()
        {
            SystemLogic sys = new SystemLogic();
            // Clearing first means that only the four rows below can count.
            sys.ClearLog();
            Log("('SLT-A','10.0.0.1','2024-05-01 08:00:00',1,'','')", "('SLT-A','10.0.0.2','2024-05-02 08:00:00',1,'','')",
                "('SLT-A','10.0.0.3','2024-05-03 08:00:00',0,'','')", "('SLT-B','10.0.0.4','2024-05-01 07:00:00',0,'','')");
            // Only SLT-A is online, at the second successful login's address and time. Its later
            // login failed and is ignored, and SLT-B never logged in successfully.
            DataRow online = sys.ReturnUseLogin().Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "SLT-A", "10.0.0.2", new DateTime(2024, 5, 2, 8, 0, 0) },
                new[] { online["log_user"], online["log_ip"], online["log_datetime"] });
        }
    }
}
