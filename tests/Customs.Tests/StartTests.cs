using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using customs;
using customs_bll;
using GlobaVariable;
using MyControls;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    // The start (Program.Main, the login, the server settings) and the main window's session jobs.
    // The licence stays: CallService.Login answers 99 against the stand-in and the login refuses,
    // so the session jobs begin behind it, from CallService.Login (99), GetOrgInfo and the login's
    // own rights load. Program.Main and Exit run in an AppDomain of their own (Mono's
    // Application.Exit closes every form of every thread; OrderP.ini's path is a static there).
    [Collection("server")]
    public class StartTests : IDisposable
    {
        readonly ServerFixture server;
        readonly string ini = ShippedIni(), shippedIni;

        public StartTests(ServerFixture server)
        {
            this.server = server;
            Var.url = server.Url;
            // The login reads the server's address from OrderP.ini: a copy that names this server.
            shippedIni = UseIni(ini);
            SavePort(server.Port.ToString());
        }

        public void Dispose()
        {
            UseIni(shippedIni);
            Directory.Delete(Path.GetDirectoryName(ini), true);
        }

        static void SavePort(string port)
        {
            BaseOp.WriteIniData("Config", "Port", BaseOp.Encryptdes(port, "CHANGEME"));
        }

        static void Click(Form f, string button)
        {
            Field<Button>(f, button).PerformClick();
        }

        static void SetText(Form f, string box, string text)
        {
            Field<MyTextBox>(f, box).Text = text;
        }

        static void Close(Form m)
        {
            m.Close();
        }

        /// <summary>
        /// A session as the login leaves it once the licence passes: Var from CallService.Login
        /// (here 99) and GetOrgInfo, the rights from FrmLogin's own load; FrmFrame as the context's
        /// main form, not yet shown.
        /// </summary>
        static FrmFrame Session(string userno, string pwd)
        {
            CallService cs = new CallService();
            if (cs.Login(userno, pwd) != 99)
                throw new InvalidOperationException("the login of " + userno + " did not end at the licence check");
            Var.Orgno = "0001";
            cs.GetOrgInfo();
            typeof(FrmLogin).GetMethod("LoadRights", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { cs });
            FrmFrame frame = new FrmFrame();
            Program.context = new ApplicationContext(frame);
            return frame;
        }

        static FrmFrame Shown(FrmFrame frame)
        {
            frame.Show();
            Application.DoEvents();
            return frame;
        }

        static void End(Form main)
        {
            main.Close();
            main.Dispose();
            Program.context = null;
        }

        // A user of the test's own in the seed user's workgroup.
        static string NewUser(string pwd)
        {
            CallService cs = new CallService();
            long id = cs.GetTableId("uf_tab_user");
            cs.ExecuteSql("insert into uf_tab_user (userid, userno, username, password, userstatus, workgroupid)"
                + " values (" + id + ", 'st" + id + "', 'Start " + id + "', '" + pwd + "', '1', 1)");
            return "st" + id;
        }

        static string[] InDomain(Func<Isolated, string[]> job)
        {
            AppDomain domain = AppDomain.CreateDomain("customs", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                return job((Isolated)domain.CreateInstanceAndUnwrap(typeof(Isolated).Assembly.FullName, typeof(Isolated).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>The jobs that run in an AppDomain of their own; each returns what it saw.</summary>
        public class Isolated : MarshalByRefObject
        {
            // Program.Main with OrderP.ini naming a stopped port: the login fails, FrmSetUrl saves
            // 127.0.0.1 and the server's port, the same login logs in again; what was said, then Var.
            public string[] Start(string ini, string stopped, string port)
            {
                UseIni(ini);
                SavePort(stopped);
                Action<Form> login = f => { SetText(f, "Txt_UserNo", "admin"); SetText(f, "Txt_Pwd", "admin"); Click(f, "Btn_Login"); };
                List<string> said = Drive(Program.Main,
                    ("FrmLogin", login),
                    ("MessageBoxForm", Close),
                    ("FrmLogin", f => Click(f, "Btn_SetUrl")),
                    ("FrmSetUrl", f => { SetText(f, "txt_url", "127.0.0.1"); SetText(f, "txt_port", port); Click(f, "mybutton1"); }),
                    ("MessageBoxForm", Close),
                    ("FrmLogin", login),
                    ("MessageBoxForm", Close),
                    ("FrmLogin", f => Click(f, "Btn_Cancel")));
                return said.Concat(new[] { Var.url, Var.Orgno }).ToArray();
            }

            // Exit from the main window: "No" keeps it, "Yes" ends the program's loop and the session.
            public string[] Exit(string url)
            {
                Var.url = url;
                FrmFrame frame = Session("admin", "admin");
                List<string> seen = new List<string>();
                List<string> said = Drive(() => Application.Run(Program.context),
                    ("FrmFrame", f => Click(f, "Btn_Exit")),
                    ("MessageBoxForm", m => m.DialogResult = DialogResult.No),
                    ("FrmFrame", f => { seen.Add(f.Visible + " " + Var.Userid); Click(f, "Btn_Exit"); }),
                    ("MessageBoxForm", m => m.DialogResult = DialogResult.Yes));
                seen.Add(frame.IsDisposed + " " + Var.Userid + " " + (Var.Roletable == null));
                return said.Concat(seen).ToArray();
            }

            // FrmAbout's labels once it has loaded.
            public string[] About(string ini)
            {
                UseIni(ini);
                using (FrmAbout about = new FrmAbout())
                {
                    about.Show();
                    Application.DoEvents();
                    return new[] { "lblTel", "lblQQ", "lblNet" }.Select(l => Field<Control>(about, l).Text)
                        .Concat(new[] { Field<Control>(about, "lbl_ShowTip").Visible.ToString() }).ToArray();
                }
            }
        }

        [Fact]
        public void TheLoginReadsTheServerFromOrderPIni_ANewPortSavedBySetUrlCountsAtTheNextLogin()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string stopped = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
            probe.Stop();
            string ini = ShippedIni();
            try
            {
                Assert.Equal(new[] { "无法链接到服务器，请检查服务器设置!", "修改服务器成功,请重新登录系统!!!", "系统未注册，请与服务商联系!", server.Url, "0001" },
                    InDomain(d => d.Start(ini, stopped, server.Port.ToString())));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(ini), true);
            }
        }

        [Fact]
        public void LoginRefusesAnEmptyUserAWrongPasswordAndTheUnregisteredServer()
        {
            FrmLogin login = new FrmLogin();
            Program.context = new ApplicationContext(login);
            try
            {
                List<string> said = Drive(login.Show,
                    ("FrmLogin", f => Click(f, "Btn_Login")),
                    ("MessageBoxForm", Close),
                    ("FrmLogin", f => { SetText(f, "Txt_UserNo", "admin"); SetText(f, "Txt_Pwd", "wrong"); Click(f, "Btn_Login"); }),
                    ("MessageBoxForm", Close),
                    ("FrmLogin", f => { SetText(f, "Txt_Pwd", "admin"); Click(f, "Btn_Login"); }),
                    ("MessageBoxForm", Close));
                Assert.Equal(new[] { "请输入用户编号!", "用户编号或密码错误!", "系统未注册，请与服务商联系!" }, said);
                Assert.Same(login, Program.context.MainForm);
                Assert.True(login.Visible);
            }
            finally
            {
                End(login);
            }
        }

        [Fact]
        public void TestConnectionSaysConnectedToARunningServerAndCannotConnectToAStoppedOne()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int stopped = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (FrmSetUrl set = new FrmSetUrl())
            {
                List<string> said = Drive(set.Show,
                    ("FrmSetUrl", f => { SetText(f, "txt_url", "127.0.0.1"); SetText(f, "txt_port", server.Port.ToString()); Click(f, "Btn_Connect"); }),
                    ("MessageBoxForm", Close),
                    ("FrmSetUrl", f => { SetText(f, "txt_port", stopped.ToString()); Click(f, "Btn_Connect"); }),
                    ("MessageBoxForm", Close));
                Assert.Equal(new[] { "喜讯，已链接服务器，但未能获取续费情况，请检查服务器更新情况！", "无法链接到指定的服务器，请与服务商或网络商联系！" }, said);
            }
        }

        [Fact]
        public void RegIpFromTheLoginShowsTheServiceAddressAndSavesTheTypedOne()
        {
            FrmLogin login = new FrmLogin();
            string shown = null;
            try
            {
                List<string> said = Drive(login.Show,
                    ("FrmLogin", f => Click(f, "Btn_RegIp")),
                    ("FrmRegIp", f => { shown = Field<MyTextBox>(f, "Txt_Server").Text; SetText(f, "Txt_RegNo", "10.9.8.7"); Click(f, "buttonX3"); }),
                    ("MessageBoxForm", Close));
                Assert.Equal("127.0.0.1", shown);
                Assert.Equal(new[] { "设置成功" }, said);
                Assert.Equal("10.9.8.7", new CallService().GetValue("select F_IP from WS_DBSITE"));
            }
            finally
            {
                End(login);
            }
        }

        [Fact]
        public void TheLoginsRightsLoadKeepsTheUsersWorkgroup_TheToolbarShowsWhatItGrants()
        {
            FrmFrame frame = Shown(Session("admin", "admin"));
            try
            {
                Assert.All(Var.Roletable.Rows.Cast<DataRow>(), r => Assert.Equal(1L, Convert.ToInt64(r["workgroupid"])));
                Assert.False(Field<MyFlatButton>(frame, "Btn_File").Visible);
                Assert.True(Field<MyFlatButton>(frame, "Btn_Customs").Visible);
                Assert.True(Field<MyFlatButton>(frame, "Btn_Fee").Visible);
            }
            finally
            {
                End(frame);
            }
        }

        static Action<Form> Passwords(string old, string pwd, string again)
        {
            return f => { SetText(f, "Txt_OldPwd", old); SetText(f, "Txt_NewPwd", pwd); SetText(f, "Txt_RePwd", again); Click(f, "Btn_Ok"); };
        }

        [Fact]
        public void ModifyPasswordChangesItOnTheServerAndInVar()
        {
            string userno = NewUser("old");
            FrmFrame frame = Shown(Session(userno, "old"));
            try
            {
                List<string> said = Drive(() => Click(frame, "Btn_ModifyPwd"),
                    ("FrmModifyPassWord", Passwords("old", "new", "new")),
                    ("MessageBoxForm", Close));
                Assert.Equal(new[] { "密码修改成功!" }, said);
                Assert.Equal("new", Var.userpwd);
                Assert.Equal(99, new CallService().Login(userno, "new"));
            }
            finally
            {
                End(frame);
            }
        }

        [Fact]
        public void ModifyPasswordRefusesAnEmptyNewOneAMismatchAndAWrongOldOne()
        {
            string userno = NewUser("old");
            FrmFrame frame = Shown(Session(userno, "old"));
            try
            {
                List<string> said = Drive(() => Click(frame, "Btn_ModifyPwd"),
                    ("FrmModifyPassWord", Passwords("old", "", "")),
                    ("MessageBoxForm", Close),
                    ("FrmModifyPassWord", Passwords("old", "new", "other")),
                    ("MessageBoxForm", Close),
                    ("FrmModifyPassWord", Passwords("bad", "new", "new")),
                    ("MessageBoxForm", Close),
                    ("FrmModifyPassWord", f => Click(f, "Btn_Cancel")));
                Assert.Equal(new[] { "新密码不能为空!", "两次输入的新密码不一致!", "原密码错误!" }, said);
                Assert.Equal("old", Var.userpwd);
                Assert.Equal(99, new CallService().Login(userno, "old"));
            }
            finally
            {
                End(frame);
            }
        }

        [Fact]
        public void LockOverTheMainWindowClosesOnlyOnTheUsersPassword()
        {
            FrmFrame frame = Shown(Session("admin", "admin"));
            string tip = null;
            try
            {
                Drive(() => Click(frame, "Btn_Lock"),
                    ("FrmSetMyWork", f => { SetText(f, "Txt_Pwd", "wrong"); Click(f, "Btn_Unlock"); }),
                    ("FrmSetMyWork", f => { tip = Field<MyLabel>(f, "Lbl_Tip").Text; f.Close(); }),
                    ("FrmSetMyWork", f => { SetText(f, "Txt_Pwd", "admin"); Click(f, "Btn_Unlock"); }));
                Assert.Equal("密码错误，请重新输入", tip);
                Assert.Empty(Application.OpenForms.OfType<FrmSetMyWork>());
            }
            finally
            {
                End(frame);
            }
        }

        [Fact]
        public void LogoutEndsTheSessionAndALoginBecomesTheMainForm()
        {
            FrmFrame frame = Shown(Session("admin", "admin"));
            Click(frame, "Btn_Logout");
            Application.DoEvents();
            Form login = Program.context.MainForm;
            try
            {
                Assert.IsType<FrmLogin>(login);
                Assert.True(login.Visible);
                Assert.True(frame.IsDisposed);
                Assert.Equal(0L, Var.Userid);
                Assert.Null(Var.Username);
                Assert.Null(Var.Fullname);
                Assert.Null(Var.Roletable);
                Assert.Equal(server.Url, Var.url);
                Assert.Equal("0001", Var.Orgno);
            }
            finally
            {
                End(login);
            }
        }

        [Fact]
        public void ExitAsksThenEndsTheProgramAndTheSession()
        {
            Assert.Equal(new[] { "确定要退出程序吗?", "确定要退出程序吗?", "True 1", "True 0 True" }, InDomain(d => d.Exit(server.Url)));
        }

        [Fact]
        public void AboutShowsTheContactValuesOfOrderPIni()
        {
            string ini = ShippedIni();
            try
            {
                File.AppendAllText(ini, "[Other]\nTel=021-1234\nQQ=4321\nWebSite=http://help.test\nCkSavelocalData=1\n");
                Assert.Equal(new[] { "021-1234", "4321", "http://help.test", "True" }, InDomain(d => d.About(ini)));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(ini), true);
            }
        }
    }
}
