using System;
using System.Collections.Generic;
using System.Data;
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
    // The main window, behind the licence check: Var as CallService.Login and GetOrgInfo leave it
    // (Login answers 99, not registered), then the role table the login would load.
    [Collection("server")]
    public class MainWindowTests
    {
        public MainWindowTests(ServerFixture server)
        {
            LoggedIn();
        }

        // A role granting every button of the main window and of its pages but the ones named.
        static DataTable RoleWithout(params string[] denied)
        {
            DataTable roles = new DataTable();
            roles.Columns.Add("menuname");
            Control[] all = { new FrmFrame(), new UserMyWork(), new UserCustoms(), new UserTruck(), new UserOthers(), new UserFee(),
                new UserCs(), new UserEmp(), new UserBaseData(), new UserSystem(), new UserFileManage() };
            foreach (string name in all.SelectMany(Buttons).Select(b => b.Name).Distinct().Except(denied))
                roles.Rows.Add(name);
            foreach (Control c in all) c.Dispose();
            return roles;
        }

        static FrmFrame Open()
        {
            FrmFrame frame = new FrmFrame();
            frame.Show();
            Application.DoEvents();
            return frame;
        }

        [Fact]
        public void ToolbarPutsEachPageIntoTabMain_StatusBarShowsCompanyAndUser()
        {
            Var.Roletable = RoleWithout();
            FrmFrame frame = Open();
            try
            {
                Assert.Equal(Var.Fullname, Field<MyLabel>(frame, "Lbl_Company").Text);
                Assert.Equal("Administrator", Field<MyLabel>(frame, "Lbl_User").Text);
                TabPage main = Field<TabPage>(frame, "TabMain");
                QQTabControl tabs = Field<QQTabControl>(frame, "MyTabList");
                Assert.IsType<UserMyWork>(Assert.Single(main.Controls.Cast<Control>()));

                var pages = new Dictionary<string, Type> {
                    { "Btn_Customs", typeof(UserCustoms) }, { "Btn_Truck", typeof(UserTruck) }, { "Btn_Others", typeof(UserOthers) },
                    { "Btn_Fee", typeof(UserFee) }, { "Btn_Cs", typeof(UserCs) }, { "Btn_Emp", typeof(UserEmp) },
                    { "Btn_Data", typeof(UserBaseData) }, { "Btn_System", typeof(UserSystem) }, { "Btn_File", typeof(UserFileManage) },
                    { "Btn_Work", typeof(UserMyWork) } };
                foreach (var page in pages)
                {
                    MyFlatButton button = Field<MyFlatButton>(frame, page.Key);
                    button.PerformClick();
                    Application.DoEvents();
                    Assert.Equal(button.Tag, main.Text);
                    Assert.Same(main, tabs.SelectedTab);
                    Control shown = Assert.Single(main.Controls.Cast<Control>());
                    Assert.IsType(page.Value, shown);
                    Assert.All(Buttons(shown), tile => Assert.True(tile.Visible, page.Value.Name + "." + tile.Name));
                }
            }
            finally
            {
                frame.Close();
                frame.Dispose();
            }
        }

        [Fact]
        public void ProgressThroughMyProgressPinsAtTheMaximumPastIt()
        {
            Var.Roletable = RoleWithout();
            FrmFrame frame = Open();
            try
            {
                MyControls.ProgressBar bar = Field<MyControls.ProgressBar>(frame, "Progress");
                Customs.Public.MyProgress.MyShowProgress(10, true);
                Assert.True(bar.Visible);
                Assert.Equal(4, Customs.Public.MyProgress.MyPosition(4));
                Assert.Equal(4, bar.Position);
                Assert.Equal(10, Customs.Public.MyProgress.MyPosition(25));
                Assert.Equal(10, bar.Position);
                Customs.Public.MyProgress.MyShowProgress(0, false);
                Assert.False(bar.Visible);
            }
            finally
            {
                frame.Close();
                frame.Dispose();
            }
        }

        [Fact]
        public void RoleFilterHidesWhatTheRoleDoesNotGrant_WorkExitAndNotctrStay()
        {
            string fee = Field<MyFlatButton>(new FrmFrame(), "Btn_Fee").Name;
            string work = Field<MyFlatButton>(new FrmFrame(), "Btn_Work").Name;
            Var.Roletable = RoleWithout(fee, work, "FrmUsers", "Btn_1notctr");
            FrmFrame frame = Open();
            try
            {
                Assert.False(Field<MyFlatButton>(frame, "Btn_Fee").Visible);
                Assert.True(Field<MyFlatButton>(frame, "Btn_Cs").Visible);
                // SetRole forces the home page and the way out visible whatever the role says.
                Assert.True(Field<MyFlatButton>(frame, "Btn_Work").Visible);
                Assert.True(Field<MyFlatButton>(frame, "Btn_Exit").Visible);

                Field<MyFlatButton>(frame, "Btn_System").PerformClick();
                Application.DoEvents();
                Control system = Field<TabPage>(frame, "TabMain").Controls[0];
                Assert.False(Field<MyFlatButton>(system, "FrmUsers").Visible);
                Assert.True(Field<MyFlatButton>(system, "FrmCompany").Visible);
                Assert.True(Field<MyFlatButton>(system, "Btn_1notctr").Visible);
            }
            finally
            {
                frame.Close();
                frame.Dispose();
            }
        }
    }
}
