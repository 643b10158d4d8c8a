/*
 * Drives the MyControls grid's context menu and dialogs, the lookup boxes and the date box through
 * their protected handlers. It checks what reaches the bound DataTable and its DefaultView, the
 * clipboard and the saved filter and layout files. Each test gets a fresh shown form with a
 * MyDataGridView bound to six goods rows. Both saved files are deleted before and after each test,
 * so no test sees another's saves. The tests hand Drive the action that opens a dialog, then one
 * form name and handler for each window they expect, in the order those windows appear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyControls;
using Xunit;
using static Customs.Tests.UiSupport;

namespace Customs.Tests
{
    /// <summary>
    /// 003_MyControls: the grid's menu and dialogs, the lookup boxes and the date box, driven as the
    /// example program joins them (a goods grid on a form). Dialogs are worked from a timer on the
    /// test's own thread while ShowDialog runs; message boxes are closed the same way.
    /// </summary>
    public class ControlsTests : IDisposable
    {
        private readonly Form form = new Form { Name = "FrmCtlTest", Size = new Size(800, 500) };
        private readonly MyDataGridView grid = new MyDataGridView { Name = "dgvTest", Location = new Point(0, 0), Size = new Size(780, 300) };
        private readonly DataTable goods = new DataTable("goods");
        /// <summary>
        /// These paths join the form Name FrmCtlTest and the grid Name dgvTest set above. The tests
        /// expect FrmSetFilter to save its template to filterFile and FrmSetCol its layout to
        /// layoutFile, so renaming the form or the grid breaks the File.Exists checks.
        /// </summary>
        private readonly string filterFile = Path.Combine(Application.StartupPath, "conf", "FrmCtlTestdgvTest.xml");
        private readonly string layoutFile = Path.Combine(Application.StartupPath, "Saved", "_FrmCtlTestdgvTest.ini");

        public ControlsTests()
        {
            goods.Columns.Add("Sel", typeof(int));
            goods.Columns.Add("Code", typeof(string));
            goods.Columns.Add("GoodsName", typeof(string));
            goods.Columns.Add("Price", typeof(double));
            goods.Columns.Add("InDate", typeof(DateTime));
            string[] names = { "Steel plate", "Aluminium bar", "Copper wire", "Steel pipe", "Rubber", "Plastic pellets" };
            for (int i = 0; i < names.Length; i++)
            {
                // Six rows: codes A001 to A006, prices 10.5 times the position (10.5, 21, 31.5,
                // 42, 52.5, 63), dates 2026-03-01 to 2026-03-06 and Sel 0 throughout, so later
                // assertions can count matches exactly.
                goods.Rows.Add(0, "A00" + (i + 1), names[i], 10.5 * (i + 1), new DateTime(2026, 3, i + 1));
            }
            // Without the new-row placeholder the grid has exactly six rows, so grid row indexes
            // match DataTable row indexes.
            grid.AllowUserToAddRows = false;
            // The dialogs match columns by these header texts, not by Name: the filter lookups
            // pick 名称 or 单价, and the InputBox takes 单价.
            string[,] cols = { { "Sel", "选" }, { "Code", "编号" }, { "GoodsName", "名称" }, { "Price", "单价" }, { "InDate", "日期" } };
            for (int i = 0; i < cols.GetLength(0); i++)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = cols[i, 0], DataPropertyName = cols[i, 0], HeaderText = cols[i, 1], Width = 90 });
            }
            // Typed columns declare their value type, as a form does for its number and date columns.
            grid.Columns["Price"].ValueType = typeof(double);
            grid.Columns["InDate"].ValueType = typeof(DateTime);
            form.Controls.Add(grid);
            // The form is shown so the grid has a handle and real cell display rectangles, which
            // Menu and the painting test use.
            form.Show();
            grid.DataSource = goods;
            File.Delete(filterFile);
            File.Delete(layoutFile);
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(filterFile);
            File.Delete(layoutFile);
        }

        // ---- helpers ----

        private static object Call(object target, string method, params object[] args)
        {
            // Walks from the runtime type up through its base types, looking only at the methods
            // declared on each, and invokes the first whose name and parameter count match.
            // Protected handlers such as OnKeyDown are reached this way. Overloads with the same
            // count are not told apart by type, and a name found nowhere throws
            // MissingMethodException.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    return m.Invoke(target, args);
                }
            }
            throw new MissingMethodException(method);
        }

        private static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        private static void Key(Control c, Keys key)
        {
            // Only OnKeyDown is raised, directly; no KeyPress or KeyUp follows.
            Call(c, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Right-clicks the grid on a cell and clicks a menu item.</summary>
        private void Menu(string item, string column, int row)
        {
            Rectangle r = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            // A right-button release 5 px inside the cell is how the grid learns which column and
            // row the menu items act on.
            Call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, r.X + 5, r.Y + 5, 0));
            // Items are found by Name. PerformClick runs the handler on this thread, so a modal
            // dialog it opens holds this call until the dialog closes; that is why most callers
            // wrap Menu in Drive.
            grid.ContextMenuStrip.Items[item].PerformClick();
        }

        private static void Click(Form f, string button)
        {
            Find<Button>(f, button).PerformClick();
        }

        /// <summary>Picks a row in a FrmSetFilter cell's lookup as a mouse click on it does.</summary>
        private static void Pick(DataGridView list, string column, string text)
        {
            // Making the cell current is expected to start an edit at once, since the next line
            // casts the editing control to DataWindow.
            list.CurrentCell = list[column, list.CurrentCell.RowIndex];
            DataWindow dw = (DataWindow)list.EditingControl;
            // Opening the drop-down fills the lookup grid. The private _LookupContext and
            // setcolName fields give that grid and the column whose text is compared.
            Call(dw, "OnDropDown", EventArgs.Empty);
            DataGridView lookup = Field<LookupContext>(dw, "_LookupContext").Dgv;
            string key = Field<string>(dw, "setcolName");
            // First throws when no row has exactly this text, so " Like" must keep its leading
            // space.
            int row = Enumerable.Range(0, lookup.Rows.Count).First(i => lookup[key, i].Value.ToString() == text);
            lookup.CurrentCell = lookup[0, row];
            // A left click on the lookup commits its current row into the cell.
            Call(lookup, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>Writes a filter template as FrmSetFilter saves it: one row per condition.</summary>
        private void WriteTemplate(params string[][] rows)
        {
            DataTable t = new DataTable("mytable");
            foreach (string c in new[] { "ColText", "ColName", "ColType", "OperateText", "OperateName", "Value", "Relate", "LeftKh", "RightKh" })
            {
                t.Columns.Add(c, typeof(string));
            }
            foreach (string[] r in rows)
            {
                // Each row is given as column, type, operator, value and relation. The column
                // fills both ColText and ColName, the operator both OperateText and OperateName,
                // and LeftKh and RightKh stay empty.
                t.Rows.Add(r[0], r[0], r[1], r[2], r[2], r[3], r[4], "", "");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(filterFile));
            // WriteSchema stores the column types with the rows, so they come back as written.
            t.WriteXml(filterFile, XmlWriteMode.WriteSchema);
        }

        private string RunTemplate(bool filter)
        {
            // The flag decides the form of strWhere. True gives a bare RowFilter expression such
            // as Code <>'A001' and filters the view. False gives the report form " AND (...) ".
            FrmSetFilter f = new FrmSetFilter(grid, filter);
            Drive(() => f.ShowDialog(), ("FrmSetFilter", d => Click(d, "Btn_Ok")));
            return f.strWhere;
        }

        private static DataTable Customers()
        {
            DataTable cus = new DataTable("customers");
            cus.Columns.Add("CUSNO", typeof(string));
            cus.Columns.Add("CUSNAME", typeof(string));
            cus.Columns.Add("PIN", typeof(string));
            // PIN is a second text that typed input is matched in: "sh" finds C01 and C03 by name,
            // while "gk" finds C02 only through its PIN.
            cus.Rows.Add("C01", "Shanghai Steel", "SHGT");
            cus.Rows.Add("C02", "Ningbo Port Trading", "NBGK");
            cus.Rows.Add("C03", "Shenzhen Electronics", "SZDZ");
            cus.Rows.Add("C04", "Beijing Foods", "BJSP");
            return cus;
        }

        private MyComBox NewComBox(DataTable cus)
        {
            // Per the tests below, SetColName is the column whose value lands in Text after a
            // pick, and SetFilterCol names the columns that typed text is matched in.
            MyComBox cb = new MyComBox { DisplayField = "CUSNO,CUSNAME", SetColName = "CUSNO", SetFilterCol = "CUSNAME,PIN", IsExists = false };
            form.Controls.Add(cb);
            cb.Dt = cus;
            return cb;
        }

        private MyComTextBox NewComTextBox(DataTable cus)
        {
            MyComTextBox tb = new MyComTextBox { DisplayField = "CUSNO,CUSNAME", SetColName = "CUSNO", SetFilterCol = "CUSNAME,PIN", IsExists = false };
            form.Controls.Add(tb);
            tb.Dt = cus;
            return tb;
        }

        private static void Typed(Control box, string text)
        {
            // Typing is imitated by a key down followed by new Text; which key is sent plays no
            // part.
            Key(box, Keys.A);
            box.Text = text;
        }

        // ---- the grid's menu ----

        [Fact]
        public void CopyPutsTheRightClickedCellOnTheClipboard()
        {
            // Row 2 holds Copper wire, and only that one cell's text is copied, not the whole row.
            Menu("ItemCopy", "GoodsName", 2);
            Assert.Equal("Copper wire", Clipboard.GetText());
        }

        [Fact]
        public void MulSelectMarksTheChosenRowRange()
        {
            // SelectColName names the int column into which the grid writes 1 for a marked row.
            grid.SelectColName = "Sel";
            Drive(() => Menu("ItemMulSelect", "Code", 0), ("FrmMulSelect", d =>
            {
                Find<MyTextBox>(d, "TxtBgRow").Text = "2";
                Find<MyTextBox>(d, "TxtEdRow").Text = "4";
                Click(d, "Btn_Ok");
            }));
            // Rows are entered 1-based: 2 to 4 marks DataTable indexes 1 to 3, giving 0,1,1,1,0,0.
            Assert.Equal(new[] { 0, 1, 1, 1, 0, 0 }, goods.Rows.Cast<DataRow>().Select(r => (int)r["Sel"]));
        }

        [Fact]
        public void MulSelectRefusesAnEmptyOrZeroRow()
        {
            grid.SelectColName = "Sel";
            FrmMulSelect dialog = null;
            // A start row of 0, and then a start row of 1 with no end row, each bring a message
            // box while the dialog stays open. After Btn_Close, BgRow is still 0 and no row is
            // marked, so refused input is neither kept nor applied.
            Drive(() => Menu("ItemMulSelect", "Code", 0),
                ("FrmMulSelect", d => { dialog = (FrmMulSelect)d; Find<MyTextBox>(d, "TxtBgRow").Text = "0"; Click(d, "Btn_Ok"); }),
                ("MessageBoxForm", m => m.Close()),
                ("FrmMulSelect", d => { Find<MyTextBox>(d, "TxtBgRow").Text = "1"; Click(d, "Btn_Ok"); }),
                ("MessageBoxForm", m => m.Close()),
                ("FrmMulSelect", d => Click(d, "Btn_Close")));
            Assert.Equal(0, dialog.BgRow);
            Assert.All(goods.Rows.Cast<DataRow>(), r => Assert.Equal(0, (int)r["Sel"]));
        }

        [Fact]
        public void HideFreezeAndUnfreezeActOnTheClickedColumn()
        {
            // ItemDz freezes the right-clicked column, ItemJd unfreezes it and ItemCut hides it.
            Menu("ItemDz", "Code", 1);
            Assert.True(grid.Columns["Code"].Frozen);
            Menu("ItemJd", "Code", 1);
            Assert.False(grid.Columns["Code"].Frozen);
            Menu("ItemCut", "Price", 1);
            Assert.False(grid.Columns["Price"].Visible);
        }

        [Fact]
        public void ReferenceColumnMovesToTheNamedColumn()
        {
            // Menu returns before the InputBox is found among the open forms, so ItemPase shows it
            // without blocking; !InvokeRequired picks the one made on this thread. The header 单价
            // leads to Price, and row 3 is kept.
            grid.CurrentCell = grid["Code", 3];
            Menu("ItemPase", "Code", 3);
            InputBox box = Application.OpenForms.OfType<InputBox>().Single(f => !f.InvokeRequired);
            Find<TextBox>(box, "TxtCol").Text = "单价";
            Click(box, "Btn_Ok");
            box.Close();
            Assert.Equal("Price", grid.CurrentCell.OwningColumn.Name);
            Assert.Equal(3, grid.CurrentCell.RowIndex);
        }

        [Fact]
        public void RowNumbersArePaintedWhenNumnoIsSet()
        {
            // Paint renders the whole grid into a bitmap of the grid's size, so two renderings can
            // be compared pixel by pixel.
            Bitmap Paint()
            {
                Bitmap b = new Bitmap(grid.Width, grid.Height);
                grid.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                return b;
            }
            // This is row 0's header cell: the row's display rectangle narrowed to the header
            // width, where Numno draws.
            Rectangle header = grid.GetRowDisplayRectangle(0, false);
            header.Width = grid.RowHeadersWidth;
            Bitmap without = Paint();
            grid.Numno = true;
            Bitmap with = Paint();
            int differ = 0;
            for (int x = header.Left; x < header.Right; x++)
            {
                for (int y = header.Top; y < header.Bottom; y++)
                {
                    if (without.GetPixel(x, y) != with.GetPixel(x, y))
                    {
                        differ++;
                    }
                }
            }
            // The bound is loose: it checks only that something was drawn there, not which digits.
            Assert.True(differ > 5, "row number pixels: " + differ);
        }

        [Fact]
        public void ShiftClickMarksTheRowsDownToTheClickedOne()
        {
            grid.SelectColName = "Sel";
            // Shift goes down before the two clicks and comes up after them, so both clicks land
            // while it is held.
            Key(grid, Keys.ShiftKey);
            foreach (int row in new[] { 1, 4 })
            {
                grid.CurrentCell = grid["Code", row];
                Call(grid, "OnCellClick", new DataGridViewCellEventArgs(1, row));
            }
            Call(grid, "OnKeyUp", new KeyEventArgs(Keys.ShiftKey));
            // Clicking row 1 and then row 4 is expected to mark indexes 1 to 3 and leave row 4
            // itself unmarked.
            Assert.Equal(new[] { 0, 1, 1, 1, 0, 0 }, goods.Rows.Cast<DataRow>().Select(r => (int)r["Sel"]));
        }

        // ---- FrmSetFilter ----

        [Fact]
        public void FilterHidesTheRowsThatDoNotMatchAndComesBackFromItsFile()
        {
            // Btn_Add adds an empty condition, and three lookups then fill its column (by header
            // 名称), operator and value. EndEdit commits the last cell before Btn_Ok reads the list.
            Drive(() => Menu("ItemFilter", "Code", 0), ("FrmSetFilter", d =>
            {
                DataGridView list = ((FrmSetFilter)d).MainList;
                Click(d, "Btn_Add");
                Pick(list, "ColText", "名称");
                Pick(list, "OperateText", " Like");
                Pick(list, "Value", "Steel pipe");
                list.EndEdit();
                Click(d, "Btn_Ok");
            }));
            // Like puts % on both sides of the value, so only A004's Steel pipe stays in view.
            Assert.Equal("GoodsName Like'%Steel pipe%'", goods.DefaultView.RowFilter);
            Assert.Equal(1, goods.DefaultView.Count);
            Assert.True(File.Exists(filterFile));

            // With the filter cleared, the reopened dialog must load the saved condition from
            // filterFile and apply it again.
            goods.DefaultView.RowFilter = "";
            Drive(() => Menu("ItemFilter", "Code", 0), ("FrmSetFilter", d =>
            {
                DataGridView list = ((FrmSetFilter)d).MainList;
                Assert.Equal(1, list.Rows.Count);
                Assert.Equal("GoodsName", list["ColName", 0].Value);
                Assert.Equal("Steel pipe", list["Value", 0].Value);
                Click(d, "Btn_Ok");
            }));
            Assert.Equal(1, goods.DefaultView.Count);
        }

        [Fact]
        public void ReturnWhereGivesTheReportCondition()
        {
            string where = null;
            Drive(() => where = grid.ReturnWhere(), ("FrmSetFilter", d =>
            {
                DataGridView list = ((FrmSetFilter)d).MainList;
                Click(d, "Btn_Add");
                Pick(list, "ColText", "单价");
                Pick(list, "OperateText", " >");
                list.CurrentCell = list["Value", 0];
                list.EditingControl.Text = "20";
                list.EndEdit();
                Click(d, "Btn_Ok");
            }));
            // The report form wraps the condition in " AND (" and ") ", writes the double 20
            // unquoted, and leaves the view's RowFilter empty.
            Assert.Equal(" AND (Price >20) ", where);
            Assert.Equal("", goods.DefaultView.RowFilter);
        }

        [Fact]
        public void ConditionsBuildTheWhereTextRowByRow()
        {
            // The first row has no column and is dropped. Each later condition is joined by its
            // own row's relation, so the first kept row's " OR " goes unused: Code joins with "
            // AND " and InDate with " OR ". Start With and End With become Like with % at one end.
            // In splits on commas and quotes each part. Dates are quoted and doubles are not.
            WriteTemplate(
                new[] { "", "", " =", "x", "" },
                new[] { "GoodsName", "system.string", " Like", "Steel", " OR " },
                new[] { "Code", "system.string", " Start With", "A00", " AND " },
                new[] { "InDate", "system.datetime", " >=", "2026-03-02", " OR " },
                new[] { "Price", "system.double", " <", "50", " AND " },
                new[] { "Code", "system.string", " In", "A001,A002", " AND " },
                new[] { "Code", "system.string", " End With", "6", " OR " });
            Assert.Equal(" AND (GoodsName Like'%Steel%' AND Code Like'A00%' OR InDate >='2026-03-02' AND Price <50 AND Code In('A001','A002') OR Code Like'%6') ", RunTemplate(false));
        }

        [Fact]
        public void NotEqualIsGivenToRowFilterAsItsOwnOperator()
        {
            // " !=" comes out as <>, and five of the six codes differ from A001.
            WriteTemplate(new[] { "Code", "system.string", " !=", "A001", "" });
            Assert.Equal("Code <>'A001'", RunTemplate(true));
            Assert.Equal(5, goods.DefaultView.Count);
        }

        [Fact]
        public void ANumberThatDoesNotParseKeepsTheDialogOpen()
        {
            // abc is not a double for Price. A message box appears, the dialog stays visible, and
            // after Btn_Close the view is unfiltered and DialogResult is not OK.
            WriteTemplate(new[] { "Price", "system.double", " <", "abc", "" });
            FrmSetFilter f = new FrmSetFilter(grid, true);
            Drive(() => f.ShowDialog(),
                ("FrmSetFilter", d => Click(d, "Btn_Ok")),
                ("MessageBoxForm", m => m.Close()),
                ("FrmSetFilter", d => { Assert.True(d.Visible); Click(d, "Btn_Close"); }));
            Assert.Equal("", goods.DefaultView.RowFilter);
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
        }

        [Fact]
        public void LikeValueWithBracketsOrAsteriskFiltersLiterally()
        {
            // Each [, ] and * in the value is put in brackets, which a DataView Like takes as
            // plain characters. Case is ignored, so [a]*2 matches only Rubber [A]*2.
            goods.Rows[4]["GoodsName"] = "Rubber [A]*2";
            WriteTemplate(new[] { "GoodsName", "system.string", " Like", "[a]*2", "" });
            Assert.Equal("GoodsName Like'%[[]a[]][*]2%'", RunTemplate(true));
            Assert.Equal(1, goods.DefaultView.Count);
        }

        [Fact]
        public void ConditionOnAnIntegerColumnIsKept()
        {
            // With Sel typed int and no operator picked, the condition is expected as Sel =1, the
            // number unquoted; only row 2 holds 1.
            grid.Columns["Sel"].ValueType = typeof(int);
            goods.Rows[2]["Sel"] = 1;
            Drive(() => Menu("ItemFilter", "Code", 0), ("FrmSetFilter", d =>
            {
                DataGridView list = ((FrmSetFilter)d).MainList;
                Click(d, "Btn_Add");
                Pick(list, "ColText", "选");
                list.CurrentCell = list["Value", 0];
                list.EditingControl.Text = "1";
                list.EndEdit();
                Click(d, "Btn_Ok");
            }));
            Assert.Equal("Sel =1", goods.DefaultView.RowFilter);
            Assert.Equal(1, goods.DefaultView.Count);
        }

        // ---- FrmSetCol and SetCol ----

        [Fact]
        public void ColumnLayoutSavedInFrmSetColIsAppliedBySetCol()
        {
            // Btn_Up moves Price one place up past GoodsName, so the saved Order is 2 for Price
            // and 3 for GoodsName. ColVisible 0 hides Price, ColWidth 300 widens GoodsName, and a
            // message box follows the save.
            Drive(() => Menu("ItemDel", "Code", 0),
                ("FrmSetCol", d =>
                {
                    DataGridView list = ((FrmSetCol)d).MainList;
                    int name = Enumerable.Range(0, list.Rows.Count).First(i => (string)list["ColName", i].Value == "GoodsName");
                    int price = Enumerable.Range(0, list.Rows.Count).First(i => (string)list["ColName", i].Value == "Price");
                    list["ColWidth", name].Value = 300;
                    list["ColVisible", price].Value = 0;
                    list.CurrentCell = list["ColText", price];
                    Click(d, "Btn_Up");
                    Click(d, "Btn_Ok");
                }),
                ("MessageBoxForm", m => m.Close()));
            Assert.True(File.Exists(layoutFile));
            Assert.Equal(300, grid.Columns["GoodsName"].Width);
            Assert.False(grid.Columns["Price"].Visible);
            DataTable saved = new DataTable("SetCol");
            saved.ReadXml(layoutFile);
            Assert.Equal(2, saved.Select("ColName='Price'")[0]["Order"]);
            Assert.Equal(3, saved.Select("ColName='GoodsName'")[0]["Order"]);
        }

        [Fact]
        public void NewLayoutListsOnlyVisibleColumnsWithAHeader()
        {
            // With no saved layout, the hidden Code column and the header-less NoHead column are
            // both left out of the list.
            grid.Columns["Code"].Visible = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "NoHead", HeaderText = "" });
            List<string> listed = null;
            Drive(() => new FrmSetCol(grid).ShowDialog(), ("FrmSetCol", d =>
            {
                DataGridView list = ((FrmSetCol)d).MainList;
                listed = Enumerable.Range(0, list.Rows.Count).Select(i => (string)list["ColName", i].Value).ToList();
                Click(d, "Btn_Close");
            }));
            Assert.Equal(new[] { "Sel", "GoodsName", "Price", "InDate" }, listed);
        }

        [Fact]
        public void LegacyLayoutWithoutWidthsTakesTheGridWidths()
        {
            // This older layout file has no ColWidth column, so the width must come from the grid
            // column, here 123.
            DataTable old = new DataTable("SetCol");
            old.Columns.Add("ColText", typeof(string));
            old.Columns.Add("ColName", typeof(string));
            old.Columns.Add("ColVisible", typeof(int));
            old.Columns.Add("Order", typeof(int));
            old.Rows.Add("名称", "GoodsName", 1, 0);
            Directory.CreateDirectory(Path.GetDirectoryName(layoutFile));
            old.WriteXml(layoutFile, XmlWriteMode.WriteSchema);
            grid.Columns["GoodsName"].Width = 123;
            object width = null;
            Drive(() => new FrmSetCol(grid).ShowDialog(), ("FrmSetCol", d =>
            {
                width = ((FrmSetCol)d).MainList["ColWidth", 0].Value;
                Click(d, "Btn_Close");
            }));
            Assert.Equal(123, width);
        }

        [Fact]
        public void RestoreDeletesTheSavedLayout()
        {
            // A first save writes layoutFile. Btn_Retstore then asks for confirmation, answered
            // Yes by setting the message box's DialogResult, which closes a modal form. A second
            // message box follows, and after it the file is gone.
            Drive(() => new FrmSetCol(grid).ShowDialog(),
                ("FrmSetCol", d => Click(d, "Btn_Ok")),
                ("MessageBoxForm", m => m.Close()));
            Assert.True(File.Exists(layoutFile));
            Drive(() => new FrmSetCol(grid).ShowDialog(),
                ("FrmSetCol", d => Click(d, "Btn_Retstore")),
                ("MessageBoxForm", m => { m.DialogResult = DialogResult.Yes; }),
                ("MessageBoxForm", m => m.Close()));
            Assert.False(File.Exists(layoutFile));
        }

        // ---- lookup boxes ----

        [Fact]
        public void MyComBoxTypedTextNarrowsTheListAndEnterPicksARow()
        {
            // Typed "sh" is matched, case ignored, in CUSNAME and PIN, leaving Shanghai Steel and
            // Shenzhen Electronics. Down moves from C01 to C03, and Return writes C03 into Text
            // and raises AfterSelector once.
            DataTable cus = Customers();
            MyComBox cb = NewComBox(cus);
            List<string> picked = new List<string>();
            cb.AfterSelector += (s, e) => picked.Add((string)e.Row["CUSNO"]);
            Typed(cb, "sh");
            Assert.Equal(new[] { "C01", "C03" }, cus.DefaultView.Cast<DataRowView>().Select(r => (string)r["CUSNO"]));
            Key(cb, Keys.Down);
            Key(cb, Keys.Return);
            Assert.Equal("C03", cb.Text);
            Assert.Equal(new[] { "C03" }, picked);
        }

        [Fact]
        public void MyComTextBoxTypedTextNarrowsTheListAndEnterPicksARow()
        {
            // "gk" occurs only in the PIN NBGK, and Return with no Down picks the first listed
            // row.
            DataTable cus = Customers();
            MyComTextBox tb = NewComTextBox(cus);
            List<string> picked = new List<string>();
            tb.AfterSelector += (s, e) => picked.Add((string)e.Row["CUSNO"]);
            Typed(tb, "gk");
            Assert.Equal(new[] { "C02" }, cus.DefaultView.Cast<DataRowView>().Select(r => (string)r["CUSNO"]));
            Key(tb, Keys.Return);
            Assert.Equal("C02", tb.Text);
            Assert.Equal(new[] { "C02" }, picked);
        }

        [Fact]
        public void TypedBracketsAndAsterisksAreMatchedAsText()
        {
            // If the * in "t*n" were a wildcard, Ningbo Port Trading would also match (a t later
            // followed by an n), so a single row left shows the input is matched as text.
            DataTable Tagged()
            {
                DataTable cus = Customers();
                cus.Rows.Add("C05", "Steel [North]", "GT*N");
                return cus;
            }
            MyComBox cb = NewComBox(Tagged());
            Typed(cb, "l [n");
            Assert.Equal(new[] { "C05" }, cb.Dt.DefaultView.Cast<DataRowView>().Select(r => (string)r["CUSNO"]));
            MyComTextBox tb = NewComTextBox(Tagged());
            Typed(tb, "t*n");
            Assert.Equal(new[] { "C05" }, tb.Dt.DefaultView.Cast<DataRowView>().Select(r => (string)r["CUSNO"]));
        }

        [Fact]
        public void ReadOnlyComTextBoxStillRaisesTextChangedAndLeave()
        {
            // ReadOnly must not swallow events: the Text set and the OnLeave call each reach their
            // handlers, in that order.
            MyComTextBox tb = NewComTextBox(Customers());
            tb.ReadOnly = true;
            List<string> raised = new List<string>();
            tb.TextChanged += (s, e) => raised.Add(tb.Text);
            tb.Leave += (s, e) => raised.Add("leave");
            tb.Text = "C02";
            Call(tb, "OnLeave", EventArgs.Empty);
            Assert.Equal(new[] { "C02", "leave" }, raised);
        }

        [Fact]
        public void ClickingAListRowPicksIt()
        {
            // OnDropDown fills the popup grid, taken from the private _LookupContext; clicking its
            // row at index 3 writes C04.
            MyComBox cb = NewComBox(Customers());
            Call(cb, "OnDropDown", EventArgs.Empty);
            DataGridView lookup = Field<LookupContext>(cb, "_LookupContext").Dgv;
            lookup.CurrentCell = lookup[0, 3];
            Call(lookup, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("C04", cb.Text);
        }

        [Fact]
        public void UpAndDownStopAtTheEndsAndThePopupFitsTheRows()
        {
            // Four rows make the popup 4 × 21 + 6 = 90 px high. Up at the first row stays at 0,
            // and five Downs stop at the last row, index 3. Nine rows give 136 px, less than 9 ×
            // 21 + 6 = 195, so the height is capped.
            MyComBox cb = NewComBox(Customers());
            LookupContext lc = Field<LookupContext>(cb, "_LookupContext");
            Key(cb, Keys.Down);
            Assert.Equal(4 * 21 + 6, lc.Height);
            Key(cb, Keys.Up);
            Assert.Equal(0, lc.Dgv.CurrentCell.RowIndex);
            for (int i = 0; i < 5; i++)
            {
                Key(cb, Keys.Down);
            }
            Assert.Equal(3, lc.Dgv.CurrentCell.RowIndex);

            DataTable many = Customers();
            for (int i = 5; i < 10; i++)
            {
                many.Rows.Add("C0" + i, "Name " + i, "N" + i);
            }
            MyComBox big = NewComBox(many);
            Key(big, Keys.Down);
            Assert.Equal(136, Field<LookupContext>(big, "_LookupContext").Height);
        }

        [Fact]
        public void LeavingWithTextThatIsNoKeyClearsIt()
        {
            // Leaving keeps the text only when it is a whole CUSNO: C0 and 01 are cleared, while
            // C02 and C01 stay.
            MyComBox cb = NewComBox(Customers());
            Typed(cb, "C0");
            Call(cb, "OnLeave", EventArgs.Empty);
            Assert.Equal("", cb.Text);
            Typed(cb, "C02");
            Call(cb, "OnLeave", EventArgs.Empty);
            Assert.Equal("C02", cb.Text);

            MyComTextBox tb = NewComTextBox(Customers());
            Typed(tb, "01");
            Call(tb, "OnLeave", EventArgs.Empty);
            Assert.Equal("", tb.Text);
            Typed(tb, "C01");
            Call(tb, "OnLeave", EventArgs.Empty);
            Assert.Equal("C01", tb.Text);
        }

        [Fact]
        public void NumberBoxTakesDigitsOneLeadingMinusAndOnePoint()
        {
            // Handled true means the key is refused. A letter is refused and a digit taken. A
            // minus is taken on empty text, but with -1.5 and the caret at the start a second
            // minus is refused, and so is a second point.
            MyComTextBox tb = new MyComTextBox { Number = true };
            form.Controls.Add(tb);
            bool Refused(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                Call(tb, "OnKeyPress", e);
                return e.Handled;
            }
            Assert.True(Refused('a'));
            Assert.False(Refused('7'));
            tb.Text = "";
            Assert.False(Refused('-'));
            tb.Text = "-1.5";
            tb.SelectionStart = 0;
            Assert.True(Refused('-'));
            Assert.True(Refused('.'));
        }

        // ---- MyDate ----

        [Fact]
        public void DatePickedOrTypedIsWrittenInTheFormat()
        {
            // OnDropDown opens a FrmDate holding a MonthCalendar. Selecting 5 March 2026 writes
            // 2026-03-05 and closes or hides the calendar. Validation rewrites a typed 2026-3-5 in
            // the same form and clears x.
            MyDate date = new MyDate();
            form.Controls.Add(date);
            Call(date, "OnDropDown", EventArgs.Empty);
            FrmDate calendar = Application.OpenForms.OfType<FrmDate>().Single(f => !f.InvokeRequired);
            MonthCalendar month = calendar.Controls.OfType<MonthCalendar>().Single();
            DateTime day = new DateTime(2026, 3, 5);
            Call(month, "OnDateSelected", new DateRangeEventArgs(day, day));
            Assert.Equal("2026-03-05", date.Text);
            Assert.True(calendar.IsDisposed || !calendar.Visible);

            date.Text = "2026-3-5";
            Call(date, "OnValidated", EventArgs.Empty);
            Assert.Equal("2026-03-05", date.Text);
            date.Text = "x";
            Call(date, "OnValidated", EventArgs.Empty);
            Assert.Equal("", date.Text);
        }
    }
}
