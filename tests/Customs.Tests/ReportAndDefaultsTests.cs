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
    // The pages' dialogs of reports, defaults and the not-retrieved list (issue 8), each opened from
    // its tile in the main window, behind the licence check (Login answers 99, then GetOrgInfo).
    [Collection("server")]
    public class ReportAndDefaultsTests
    {
        readonly CallService cs;

        public ReportAndDefaultsTests(ServerFixture server)
        {
            cs = LoggedIn();
        }

        // Opens the main window with a role granting every button, shows the page of that toolbar
        // button, clicks the tile and hands over the form it opened (null when none).
        static Form FromTile(string page, string tile, Action<FrmFrame, Form> act)
        {
            Control[] all = { new FrmFrame(), new UserCustoms(), new UserCs(), new UserSystem() };
            Var.Roletable = new DataTable();
            Var.Roletable.Columns.Add("menuname");
            foreach (string name in all.SelectMany(Buttons).Select(b => b.Name).Distinct()) Var.Roletable.Rows.Add(name);
            foreach (Control c in all) c.Dispose();

            FrmFrame frame = new FrmFrame();
            frame.Show();
            try
            {
                Application.DoEvents();
                Field<MyFlatButton>(frame, page).PerformClick();
                Application.DoEvents();
                Control shown = Field<TabPage>(frame, "TabMain").Controls[0];
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                Buttons(shown).OfType<MyFlatButton>().Single(b => b.Name == tile).PerformClick();
                Application.DoEvents();
                Form opened = Application.OpenForms.Cast<Form>().Except(before).SingleOrDefault();
                act(frame, opened);
                return opened;
            }
            finally
            {
                frame.Close();
                frame.Dispose();
            }
        }

        static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        // Types text into a grid cell as a user does: the cell's editing control, then the end of the edit.
        static void Type(DataGridView grid, string column, string text)
        {
            grid.CurrentCell = grid.Rows[0].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void CreateReport_TriesTheQueryOnAnIdAndKeepsItUnderRptPath()
        {
            cs.ExcStr("insert into pt_Customs_h (Pt_Customsid, documentno, consignno, is_in_out, valid_ind) values"
                + " (7101, 'RPT-DOC-1', 'RPT-C-1', 'I', null), (7102, 'RPT-DOC-2', 'RPT-C-2', 'E', null)");
            string folder = Path.Combine(Path.GetTempPath(), "rpt-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string old = Var.RptPath;
            Var.RptPath = folder;
            const string query = "select documentno, consignno from pt_Customs_h where Pt_Customsid = F__ID";
            try
            {
                FromTile("Btn_System", "Btn_CreatReport", (frame, form) =>
                {
                    Assert.IsType<FrmCreateReport>(form);
                    Find<MyTextBox>(form, "Txt_Name").Text = "DocNos";
                    Find<MyTextBox>(form, "Txt_Sql").Text = query;
                    Find<MyTextBox>(form, "Txt_Id").Text = "7102";
                    Assert.Empty(Messages(() => Find<MyButton>(form, "Btn_Try").PerformClick()));
                    DataGridView grid = Find<DataGridView>(form, "Dgv_Result");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("RPT-DOC-2", grid.Rows[0].Cells["documentno"].Value);
                    Assert.Equal("RPT-C-2", grid.Rows[0].Cells["consignno"].Value);

                    Assert.Equal(new[] { "保存成功" }, Messages(() => Find<MyButton>(form, "Btn_Save").PerformClick()));
                });
                string kept = File.ReadAllText(Path.Combine(folder, "DocNos.sql"));
                Assert.Equal(query, kept);
                Assert.Equal("RPT-DOC-1", cs.CustomReport(7101, kept).Tables[0].Rows[0]["documentno"]);
            }
            finally
            {
                Var.RptPath = old;
            }
        }

        [Fact]
        public void CreateReport_RefusesEmptyFieldsAndANonNumberId_ShowsTheServersErrorForABadQuery()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rpt-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string old = Var.RptPath;
            Var.RptPath = folder;
            try
            {
                FrmCreateReport form = new FrmCreateReport();
                form.Show();
                MyButton tryIt = Find<MyButton>(form, "Btn_Try");
                Find<MyTextBox>(form, "Txt_Id").Text = "1";
                Assert.Equal(new[] { "请输入查询语句" }, Messages(() => tryIt.PerformClick()));
                Find<MyTextBox>(form, "Txt_Sql").Text = "select * from no_such_table where id = F__ID";
                Find<MyTextBox>(form, "Txt_Id").Text = "x1";
                Assert.Equal(new[] { "请输入单据ID(数字)" }, Messages(() => tryIt.PerformClick()));
                Find<MyTextBox>(form, "Txt_Id").Text = "1";
                Assert.Contains("no_such_table", Assert.Single(Messages(() => tryIt.PerformClick())));
                Assert.Null(Find<DataGridView>(form, "Dgv_Result").DataSource);

                Assert.Equal(new[] { "请输入报表名称" }, Messages(() => Find<MyButton>(form, "Btn_Save").PerformClick()));
                Assert.False(Directory.Exists(folder));
                form.Close();
            }
            finally
            {
                Var.RptPath = old;
            }
        }

        // A new declaration's header and goods line, with the columns GetDefaultData writes.
        static DataRow NewDeclarationRow(params string[] columns)
        {
            DataTable t = new DataTable();
            foreach (string c in columns) t.Columns.Add(c, c == "D_DATE" ? typeof(DateTime) : typeof(string));
            DataRow row = t.NewRow();
            t.Rows.Add(row);
            return row;
        }

        [Fact]
        public void DefaultData_EditedAndSaved_GetDefaultDataCopiesThemIntoANewDeclaration()
        {
            FromTile("Btn_Customs", "FrmDefaultData", (frame, form) =>
            {
                Assert.IsType<customs.customsmanage.FrmDefaultData>(form);
                DataGridView grid = Find<DataGridView>(form, "Dgv_Default");
                MyButton save = Find<MyButton>(form, "Btn_Save");
                // The anchored grid and buttons stay inside the dialog.
                Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(save.RectangleToScreen(save.ClientRectangle))));
                Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(grid.RectangleToScreen(grid.ClientRectangle))));
                Type(grid, "classmark_code", "CM-01");
                Type(grid, "ORIGIN", "CHN");
                Type(grid, "KD_DATE", "2024-03-05");
                Type(grid, "I_TRADE_NAME", "Harbour Trading");
                Type(grid, "I_GOODS_NAME", "Copper wire");
                Type(grid, "I_SOURCE_CODE", "142");
                Assert.Equal(new[] { "保存成功" }, Messages(() => save.PerformClick()));
                form.Close();
            });

            string[] header = { "I_EDOC_CODE", "D_DATE", "PCCARD_TYPE", "I_PASS_NO", "PRNOTES_SBH", "I_VOYAGE_NO", "FLAG",
                "I_PRNOTES_CATEGORY", "I_TRADE_NAME", "I_TRADE_COUNTRY", "I_TRADE_CODE", "I_OWNER_NAME", "OWNER_CODE", "I_AGENT_FLAG",
                "I_AGENT_NAME", "AGENTS_CODE", "I_BLADING_NO", "I_SHIP_NAME", "I_SHIP_COUNTRY", "CARRIER_AGENT_CODE", "I_OWNER_ADDR",
                "I_OWNER_MAN", "I_TURN_COUNTRY", "I_MONEY", "I_STSJG", "I_SH_TRADE_MODE", "USCI" };
            DataRow main = NewDeclarationRow(header);
            main["I_SHIP_NAME"] = "typed before";
            new GetDefaultData().GetMainData("D", main);
            Assert.Equal("CM-01", main["I_EDOC_CODE"]);
            Assert.Equal("CHN", main["PCCARD_TYPE"]);
            Assert.Equal(new DateTime(2024, 3, 5), main["D_DATE"]);
            Assert.Equal("Harbour Trading", main["I_TRADE_NAME"]);
            // An empty default leaves what the row holds.
            Assert.Equal("typed before", main["I_SHIP_NAME"]);
            Assert.Equal(DBNull.Value, main["I_PASS_NO"]);

            DataRow line = NewDeclarationRow("I_EDOC_CODE_D", "ACCENDENCE_ID", "I_GOODS_NO", "I_GOODS_NAME", "I_GOODS_SPEC", "I_SOURCE_CODE", "I_SOURCE_NAME");
            new GetDefaultData().GetDetailData("D", line);
            Assert.Equal("Copper wire", line["I_GOODS_NAME"]);
            Assert.Equal("142", line["I_SOURCE_CODE"]);
            Assert.Equal(DBNull.Value, line["I_GOODS_NO"]);
        }

        [Fact]
        public void CheckAndRoadDefaults_EditedAndSaved_ShowAgainWhenReopened()
        {
            var edits = new[] {
                new { Tile = "FrmDefaultCheckData", Column = "I_OWNER_NAME", Value = "Inspection Owner" },
                new { Tile = "FrmRoadDefault", Column = "voyage_no", Value = "RV-2024-7" } };
            foreach (var edit in edits)
            {
                FromTile("Btn_Customs", edit.Tile, (frame, form) =>
                {
                    Assert.Equal(edit.Tile, form.GetType().Name);
                    Type(Find<DataGridView>(form, "Dgv_Default"), edit.Column, edit.Value);
                    Assert.Equal(new[] { "保存成功" }, Messages(() => Find<MyButton>(form, "Btn_Save").PerformClick()));
                    form.Close();
                });
                FromTile("Btn_Customs", edit.Tile, (frame, form) =>
                {
                    Assert.Equal(edit.Value, Find<DataGridView>(form, "Dgv_Default").Rows[0].Cells[edit.Column].Value);
                    form.Close();
                });
            }
            DataRow row = NewDeclarationRow("I_OWNER_NAME");
            new GetDefaultData().GetMainData("C", row);
            Assert.Equal("Inspection Owner", row["I_OWNER_NAME"]);
        }

        [Fact]
        public void DefaultData_SaveWithNothingChanged_SaysSoAndSendsNothing()
        {
            customs.customsmanage.FrmDefaultData form = new customs.customsmanage.FrmDefaultData();
            form.Show();
            Application.DoEvents();
            DataTable shown = (DataTable)Find<DataGridView>(form, "Dgv_Default").DataSource;
            Assert.Equal(new[] { "没有修改的数据" }, Messages(() => Find<MyButton>(form, "Btn_Save").PerformClick()));
            Assert.Null(shown.GetChanges());
            form.Close();
        }

        [Fact]
        public void NotRetrieve_ListsInATabExactlyTheValidDeclarationsWithoutAValidRetrieveRow()
        {
            cs.ExcStr("insert into pt_Customs_h (Pt_Customsid, documentno, consignno, is_in_out, valid_ind) values"
                + " (8101, 'NR-NONE', 'C1', 'I', null), (8102, 'NR-RETRIEVED', 'C2', 'I', ''),"
                + " (8103, 'NR-VOID-RETRIEVE', 'C3', 'E', null), (8104, 'NR-VOID-DECL', 'C4', 'E', '80360')");
            cs.ExcStr("insert into OUT_CUSTOMS_RETRIEVE (id, Pt_Customsid, valid_ind) values"
                + " (9101, 8102, null), (9102, 8103, '80360')");
            FromTile("Btn_Cs", "FrmRetrieveName", (frame, form) =>
            {
                QQTabControl tabs = Field<QQTabControl>(frame, "MyTabList");
                Assert.Equal("FrmNotRetrieve", tabs.SelectedTab.Name);
                Customs.FrmNotRetrieve list = Assert.IsType<Customs.FrmNotRetrieve>(Assert.Single(tabs.SelectedTab.Controls.Cast<Control>()));
                DataGridView grid = Find<DataGridView>(list, "Dgv_List");
                Assert.Equal(new[] { "NR-NONE", "NR-VOID-RETRIEVE" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["documentno"].Value).Where(d => d.StartsWith("NR-")));
            });
        }
    }
}
