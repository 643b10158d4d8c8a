/*
 * Exercises CallService, the client's route to the web service, one call at a time. It covers
 * login and the session fields it fills into Var, organisation info, password change, SQL
 * execution and queries, the id and bill-number counters, and file and folder work under the
 * server's file root. All tests share the fixture's server, so a test that needs its own user
 * makes one with NewUser. Counters are mostly checked against their own first value rather than
 * fixed numbers. Errors surface two ways: ExcStr logs the failure and returns 0, while a failing
 * query throws SoapException.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Web.Services.Protocols;
using customs_bll;
using GlobaVariable;
using Xunit;

namespace Customs.Tests
{
    // A session's calls through CallService against the customservice stand-in.
    [Collection("server")]
    public class CustomServiceTests
    {
        /// <summary>
        /// Kept for FileRoot, the folder that the service's file and folder calls resolve their
        /// relative paths against.
        /// </summary>
        readonly ServerFixture server;
        readonly CallService cs;

        public CustomServiceTests(ServerFixture server)
        {
            this.server = server;
            cs = new CallService();
        }

        // A user of the test's own, so that tests sharing the server don't meet.
        string NewUser(string pwd)
        {
            // The id comes from the service's own counter, so each call yields a user number no
            // other test uses.
            long id = cs.GetTableId("uf_tab_user");
            string userno = "u" + id;
            // userstatus '1' lets the new user log in with pwd. ifaudit, workgroupid and salesrole
            // are among the fields Login copies into Var.
            cs.ExecuteSql("insert into uf_tab_user (userid, userno, username, password, userstatus, workgroupid, ifaudit, iftab, ifdel, salesrole)"
                + " values (" + id + ", '" + userno + "', 'User " + id + "', '" + pwd + "', '1', 2, '0', '0', '0', 'sales')");
            return userno;
        }

        [Fact]
        public void LoginFillsVarThenTheLicenceRefuses_WrongPasswordReturns0()
        {
            // 99 is the answer for the right password. By then Var already holds the user's id,
            // number, name, audit rights, workgroup and sales role.
            Assert.Equal(99, cs.Login("admin", "admin"));
            Assert.Equal(1L, Var.Userid);
            Assert.Equal("admin", Var.Userno);
            Assert.Equal("Administrator", Var.Username);
            Assert.Equal("70130", Var.ifaudit);
            Assert.Equal(1L, Var.Workgroupid);
            // SalesRole comes back as an empty string, not null, for this user.
            Assert.Equal("", Var.SalesRole);
            // A wrong password returns 0.
            Assert.Equal(0, cs.Login("admin", "wrong"));
        }

        [Fact]
        public void IPaddressIsTheAddressTheServiceAnswersOn()
        {
            Assert.Equal("127.0.0.1", cs.IPaddress());
        }

        [Fact]
        public void GetOrgInfoFillsTheOrganizationFields()
        {
            // GetOrgInfo looks up the organisation by Var.Orgno and the user's documents by
            // Var.Userid, so both must be set before the call.
            Var.Orgno = "0001";
            Var.Userid = 1;
            cs.GetOrgInfo();
            Assert.Equal("Demo", Var.Curshortname);
            Assert.Equal("Demo Customs Broker Ltd.", Var.Fullname);
            Assert.Equal(1L, Var.Orgid);
            Assert.Equal("office@example.com", Var.Email);
            Assert.Equal("1", Var.isTry);
            // Var.UserCs is filled as a table, and here only its csid column is checked.
            Assert.True(Var.UserCs.Columns.Contains("csid"));
        }

        [Fact]
        public void ModfiyPwdChangesThePasswordAndTheOldOneStopsWorking()
        {
            string userno = NewUser("old");
            Assert.Equal(99, cs.Login(userno, "old"));
            // ModfiyPwd acts on the user logged in last and returns 1 for the one row changed. The
            // quote in the new password must be stored and matched exactly as written.
            Assert.Equal(1, cs.ModfiyPwd("old", "new'pwd"));
            Assert.Equal(0, cs.Login(userno, "old"));
            Assert.Equal(99, cs.Login(userno, "new'pwd"));
        }

        [Fact]
        public void ExcStrReturnsTheCount_BadSqlIsLoggedAndReturns0()
        {
            // ExcStr returns the number of rows changed, one here.
            Assert.Equal(1, cs.ExcStr("UPDATE WS_DBSITE SET F_IP='127.0.0.1'"));
            string log = AppDomain.CurrentDomain.BaseDirectory + "Log\\" + "EduApps_DLL.txt";
            // The log is deleted first, so the check below only sees what this failing statement
            // writes.
            File.Delete(log);
            Assert.Equal(0, cs.ExcStr("update no_such_table set x = 1"));
            Assert.Contains("no_such_table", File.ReadAllText(log));
        }

        // The client's batches, as SQL Server takes them: no ';' between statements, unnamed
        // columns (Column1), typed columns, and the columns of an empty result.
        [Fact]
        public void GetDsOfATwoSelectBatchReturnsTwoTypedTables()
        {
            // Two selects with no separator are sent as one batch and come back as two tables, in
            // order.
            DataSet ds = cs.GetDs("Select userid, userno from uf_tab_user where userno = 'admin'"
                + " Select count(*) from uf_tab_organization where orgno = '0001'");
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal(typeof(long), ds.Tables[0].Columns["userid"].DataType);
            Assert.Equal("admin", ds.Tables[0].Rows[0]["userno"]);
            // The count has no name, so it arrives as Column1 and typed long.
            Assert.Equal(1L, ds.Tables[1].Rows[0]["Column1"]);

            DataTable empty = cs.GetDt("select * from uf_tab_organization where 1=0");
            Assert.Equal(0, empty.Rows.Count);
            // An empty result still carries its columns with their types.
            Assert.Equal(typeof(string), empty.Columns["Fullname"].DataType);
            Assert.Equal(typeof(DateTime), empty.Columns["EndDate"].DataType);
        }

        [Fact]
        public void GetValueReturnsTheFirstValueOrEmpty()
        {
            // GetValue returns the first column of the first row, username here. With no row it
            // returns an empty string rather than null.
            Assert.Equal("Administrator", cs.GetValue("select username, userno from uf_tab_user where userno = 'admin'"));
            Assert.Equal("", cs.GetValue("select username from uf_tab_user where userno = 'nobody'"));
        }

        [Fact]
        public void BadSqlInAQueryFailsTheCall()
        {
            // A failing query throws instead of returning an empty table, unlike ExcStr.
            Assert.Throws<SoapException>(() => cs.GetDt("select * from no_such_table"));
        }

        [Fact]
        public void GetTableIdCountsUpPerName()
        {
            // Each table name has its own counter, matched without regard to case, and each call
            // adds one. A name not used before starts at 1.
            long first = cs.GetTableId("t_counted");
            Assert.Equal(first + 1, cs.GetTableId("t_counted"));
            Assert.Equal(first + 2, cs.GetTableId("T_COUNTED"));
            Assert.Equal(1L, cs.GetTableId("t_other"));
        }

        [Fact]
        public void GetBillNoCountsUpPerType()
        {
            string day = DateTime.Now.ToString("yyyyMMdd");
            // A bill number is the type, today's date as yyyyMMdd and a four-digit sequence, which
            // starts at 0001 for a type not used before that day.
            Assert.Equal("T_BILL" + day + "0001", cs.GetBillNo("T_BILL"));
            Assert.Equal("T_BILL" + day + "0002", cs.GetBillNo("T_BILL"));
        }

        [Fact]
        public void FileExistsAnswersTrueAndFalse()
        {
            Directory.CreateDirectory(Path.Combine(server.FileRoot, "EPortWeb"));
            File.WriteAllBytes(Path.Combine(server.FileRoot, "EPortWeb", "small2.bmp"), new byte[] { 1, 2, 3 });
            // The folder and the file name are each passed with a leading backslash, relative to
            // FileRoot.
            Assert.True(cs.FileExists("\\EPortWeb", "\\small2.bmp"));
            Assert.False(cs.FileExists("\\EPortWeb", "\\none.bmp"));
        }

        // Decompress stores GZip data as a file; Compress gives it back GZip-compressed.
        [Fact]
        public void DecompressStoresAFileThatCompressReturns()
        {
            byte[] content = System.Text.Encoding.UTF8.GetBytes("attachment");
            MemoryStream ms = new MemoryStream();
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true)) zip.Write(content, 0, content.Length);
            // Decompress unzips the bytes into the named file and returns the unzipped length, 10
            // bytes for "attachment" in UTF-8.
            Assert.Equal(content.Length, cs.Decompress(ms.ToArray(), "ATTACHFILE", "a.txt"));

            MemoryStream back = new MemoryStream();
            // Compress returns the stored file GZip-compressed, and unzipping it must give back
            // the original bytes.
            using (GZipStream zip = new GZipStream(new MemoryStream(cs.Compress("ATTACHFILE", "a.txt")), CompressionMode.Decompress)) zip.CopyTo(back);
            Assert.Equal(content, back.ToArray());
        }

        [Fact]
        public void FilesAreListedRenamedAndDeleted()
        {
            Directory.CreateDirectory(Path.Combine(server.FileRoot, "docs"));
            File.WriteAllText(Path.Combine(server.FileRoot, "docs", "one.txt"), "12345");
            // The rename happens before the listing, so GetFiles must show only the new name.
            cs.RenameFile("\\docs", "\\one.txt", "\\two.txt");
            DataTable files = cs.GetFiles("\\docs");
            Assert.Equal("two.txt", files.Rows[0]["name"]);
            // length is the file size as a long: five bytes for "12345".
            Assert.Equal(5L, files.Rows[0]["length"]);
            cs.DelFile("\\docs", "\\two.txt");
            Assert.Equal(0, cs.GetFiles("\\docs").Rows.Count);
        }

        [Fact]
        public void FoldersAreMadeListedRenamedAndDeleted()
        {
            // CreateFolder returns 1 when it creates a folder and 0 when the folder already
            // exists.
            Assert.Equal(1, cs.CreateFolder("\\tree\\a"));
            Assert.Equal(0, cs.CreateFolder("\\tree\\a"));
            Assert.Equal(1, cs.RenameFolder("\\tree\\a", "\\tree\\b"));
            Assert.Equal(new[] { "b" }, cs.GetDirectories("\\tree"));
            // DelFolder removes the folder together with its subfolders and returns 1. A second
            // call finds nothing and returns 0.
            Assert.Equal(1, cs.DelFolder("\\tree"));
            Assert.Equal(0, cs.DelFolder("\\tree"));
            Assert.False(Directory.Exists(Path.Combine(server.FileRoot, "tree")));
        }
    }
}
