/*
 * Lets the user edit a list of conditions, each with a relation, brackets, column, operator and
 * value, held in Mytable and bound to MainList, and stores them in an XML file named after the
 * host form and grid. Inidw builds lookup tables of MyView's columns and of operators for the
 * picker columns, and AfterSelector copies each pick into the hidden ColName, ColType and
 * OperateName cells. Btn_Ok_Click joins the rows into strWhere. In filter mode it applies strWhere
 * as the RowFilter of MyView's DataTable; otherwise it wraps it as " AND (...) " for the caller.
 * It then saves the rows and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MyControls
{
    public partial class FrmSetFilter : Form
    {
        /// <summary>
        /// Operator lookup; ColType holds either a lower-cased type name or " All" with its leading
        /// space, which is what the RowFilter in AfterSelector matches.
        /// </summary>
        private DataTable Operatetable;
        /// <summary>
        /// Column lookup for the field picker, with one row for each visible, titled column of
        /// MyView that built without error.
        /// </summary>
        private DataTable Coltable;
        /// <summary>
        /// Condition rows bound to MainList. Its column names match the grid columns'
        /// DataPropertyName, and it is both read from and written to FileName.
        /// </summary>
        private DataTable Mytable;
        /// <summary>
        /// True means the result goes straight into MyView's RowFilter. It also turns on the value
        /// pick list in MainList_CellEnter and the != and Like rewriting in Btn_Ok_Click; false
        /// leaves strWhere as a clause for the caller.
        /// </summary>
        private bool isFilter;
        private string FilePath;
        private string FileName;
        /// <summary>
        /// Grid being filtered; Inidw reads its columns, and filter mode expects its DataSource to
        /// be a DataTable.
        /// </summary>
        private DataGridView MyView;
        /// <summary>
        /// Read by the caller after DialogResult.OK; stays empty when no row yields a condition.
        /// </summary>
        public string strWhere;

        public FrmSetFilter(DataGridView argView, bool arg_filter)
        {
            Mytable = new DataTable("mytable");
            FilePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "conf");
            FileName = "";
            strWhere = "";
            InitializeComponent();
            MyView = argView;
            // argView must already sit on a form, since the form's name is part of the file name:
            // grid "gvMain" on form "FrmOrders" saves to conf\FrmOrdersgvMain.xml.
            FileName = Path.Combine(FilePath, argView.FindForm().Name + argView.Name + ".xml");
            isFilter = arg_filter;
            if (arg_filter==false) { this.Text = "设置报表查询条件"; }
        }
        /// <summary>
        /// 加载过滤类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetFilter_Load(object sender, EventArgs e)
        {
            // Files are written with their schema, so ReadXml rebuilds the columns and types as
            // well as the rows.
            if (System.IO.File.Exists(FileName))
            {
                Mytable.ReadXml(FileName);
                // Only LeftKh is checked; a file without it is taken to lack RightKh too, and both
                // are added.
                if (Mytable.Columns.Contains("LeftKh")==false)
                {
                    Mytable.Columns.Add("LeftKh",Type.GetType("System.String"));
                    Mytable.Columns.Add("RightKh", Type.GetType("System.String"));
                }
            }
            else
            {
                // With no saved file the table starts empty with all nine columns.
                CreateTable(Mytable);
            }
            // Without this the grid would add a column for every table column; the designer
            // columns bind by DataPropertyName instead.
            this.MainList.AutoGenerateColumns = false;
            this.MainList.DataSource = Mytable;
            // The lookups depend on MyView's columns only, so they are rebuilt on every load.
            Inidw();
        }
        /// <summary>
        /// 创建DataTable
        /// </summary>
        /// <param name="arg_table"></param>
        private void CreateTable(DataTable arg_table)
        {
            // These names must match the DataPropertyName of each designer column and the names
            // read through MainList["…", i] in Btn_Ok_Click.
            arg_table.Columns.Add("ColText", Type.GetType("System.String"));
            arg_table.Columns.Add("ColName", Type.GetType("System.String"));
            arg_table.Columns.Add("ColType", Type.GetType("System.String"));
            arg_table.Columns.Add("OperateText", Type.GetType("System.String"));
            arg_table.Columns.Add("OperateName", Type.GetType("System.String"));
            arg_table.Columns.Add("Value", Type.GetType("System.String"));
            arg_table.Columns.Add("Relate", Type.GetType("System.String"));
            arg_table.Columns.Add("LeftKh", Type.GetType("System.String"));
            arg_table.Columns.Add("RightKh", Type.GetType("System.String"));
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            string colname = "";
            string operatetext ="";
            string coltype = "";
            string strrelate = "";
            string strvalue = "";
            string leftkh = "";
            string rightkh = "";
            StringBuilder sb = new StringBuilder();
            // A validation failure below shows a message and returns at once, so nothing is saved,
            // the form stays open and strWhere keeps its old value.
            for (int i = 0; i < MainList.Rows.Count; i++)
            {
                if (i == 0)
                {
                    // Written back into the grid, so the blank relation of the first row is also
                    // saved to the file.
                    MainList["Relate", i].Value = "";
                }
                // Unset fields of a bound DataRow come back as DBNull, whose ToString is empty, so
                // an untouched bracket or value reads as "".
                colname = MainList["ColName", i].Value.ToString();
                operatetext = MainList["OperateName", i].Value.ToString();
                // Doubling quotes keeps the value inside its literal: O'Neil becomes O''Neil.
                strvalue = MainList["Value", i].Value.ToString().Replace("'", "''");
                strrelate = MainList["Relate", i].Value.ToString();
                // Lower-cased to match the switch cases below; lower-casing the brackets leaves
                // them unchanged.
                coltype = MainList["ColType", i].Value.ToString().ToLower();
                leftkh = MainList["LeftKh", i].Value.ToString().ToLower();
                rightkh = MainList["RightKh", i].Value.ToString().ToLower();
                if (coltype == "")
                {
                    coltype = "system.string";
                }
                // A row without a column or an operator adds nothing and is skipped without a
                // message.
                if (colname != "" && operatetext != "")
                {
                    // The first condition that is kept takes no relation, even when rows before
                    // it were skipped.
                    if (sb.Length == 0) { strrelate = ""; }
                    // RowFilter knows only "<>"; SQL takes both.
                    if (isFilter && operatetext == " !=") { operatetext = " <>"; }
                    // In and Not In take the value as a comma-separated list, each item quoted
                    // unless the column is a number: "a,b" becomes ('a','b').
                    if (operatetext == " In" || operatetext == " Not In")
                    {
                        // Only double and boolean columns take the unquoted list form; every other
                        // type, int32 and decimal included, gets quoted items.
                        string list = (coltype == "system.double" || coltype == "system.boolean") ? "(" + strvalue + ")" : "('" + strvalue.Replace(",", "','") + "')";
                        // Each piece carries its own spacing, e.g. " AND " + "(" + "Qty" + " In" +
                        // "(1,2)" + ") ".
                        sb.Append( strrelate + leftkh + colname + operatetext + list + rightkh );
                    }
                    else {
                        // In filter mode LIKE's own characters [ ] * and % in the value are each put
                        // in brackets, so RowFilter matches them as text instead of refusing the pattern.
                        if (isFilter && (operatetext.EndsWith(" Like") || operatetext.EndsWith(" With"))) { strvalue = System.Text.RegularExpressions.Regex.Replace(strvalue, @"[\[\]*%]", "[$0]"); }
                        // The value is wrapped for a contains match: "abc" becomes "%abc%". The
                        // escaping above runs first, so these added wildcards stay active.
                        if (operatetext == " Like" || operatetext == " Not Like")
                        {
                            strvalue = "%" + strvalue + "%";
                        }
                        // Start With and End With are rewritten to " Like" here, so the switch
                        // below and the output only ever show Like.
                        if(operatetext== " Start With")
                        {
                            strvalue +="%";
                            operatetext = " Like";
                        }
                        if (operatetext == " End With")
                        {
                            strvalue = "%" + strvalue;
                            operatetext = " Like";
                        }

                        // Column types are matched on the lower-cased full type name; whole numbers,
                        // decimals and singles go with doubles. A type outside these cases adds no
                        // clause for that row.
                        switch (coltype)
                        {
                            case "system.string":
                                // String values are always quoted, whatever the operator.
                                sb.Append(strrelate + leftkh + colname + operatetext + "'" + strvalue + "'" + rightkh );
                                break;
                            case "system.datetime":
                                // DateTime.TryParse uses the current culture, so the accepted
                                // formats follow the machine's settings.
                                if (isDatetime(strvalue))
                                {
                                    sb.Append( strrelate + leftkh + colname + operatetext + "'" + strvalue + "'" + rightkh );
                                }
                                else {
                                    MessageBox.Show("请输入正确日期格式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                break;
                            // Every numeric type shares this branch and writes the value unquoted.
                            case "system.int16": case "system.int32": case "system.int64": case "system.decimal": case "system.single":
                            case "system.double":
                                if (isNum(strvalue))
                                {
                                    sb.Append( strrelate + leftkh + colname + operatetext + strvalue + rightkh );
                                }
                                else {
                                    MessageBox.Show("请输入正确数字格式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                break;
                            case "system.boolean":
                                // A boolean value must parse as a number, so "1" passes and "true"
                                // is refused.
                                if (isNum(strvalue))
                                {
                                    sb.Append( strrelate + leftkh + colname + operatetext + strvalue + rightkh );
                                }
                                else
                                {
                                    MessageBox.Show("请输入正确数字格式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                break;
                        }
                    }                   
                }
            }

            strWhere = sb.ToString();
            // Collapses the spacing around brackets wherever " ( " or " )" appear in the joined
            // text.
            strWhere = strWhere.Replace(" ( ", "(").Replace(" )",")");
            if (isFilter)
            {
                DataTable dt = MyView.DataSource as DataTable;
                // Setting RowFilter on the DefaultView filters what a grid bound to that table
                // shows, without removing rows.
                dt.DefaultView.RowFilter = strWhere;
            }
            else {
                if (strWhere != "")
                {
                    // Report mode wraps the whole text so it can be appended to a caller's WHERE:
                    // "Qty >5" becomes " AND (Qty >5) ".
                    strWhere = " AND (" + strWhere + ") ";
                }
            }
            // The conf folder may not exist on first save, and WriteXml needs it.
            DirectoryInfo ndir = new DirectoryInfo(FilePath);
            if (ndir.Exists== false)
            {
                ndir.Create();
            }
            // Saved with schema so FrmSetFilter_Load can restore the columns; this happens even
            // when strWhere is empty.
            this.Mytable.WriteXml(FileName, XmlWriteMode.WriteSchema);
            // The caller tells a confirmed dialog from Btn_Close by DialogResult.OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 绘制行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                // Draws the 1-based row number in the row header at a fixed offset of 10 by 6
                // pixels, so row index 0 shows "1".
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font, brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
            }
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            // Count before adding equals the index the new row will get.
            int i = this.MainList.Rows.Count;
            DataRow newrow = this.Mytable.NewRow();
            // New rows default to "="; OperateText is what the grid shows and OperateName what
            // goes into the expression.
            newrow["OperateText"] = " =";
            newrow["OperateName"] = " =";
            if (i == 0)
            {
                // The first row has no relation; later rows join with " AND ".
                newrow["Relate"] = "";
            }
            else { newrow["Relate"] = " AND "; }
            this.Mytable.Rows.Add(newrow);
            this.MainList.Focus();
            // Index 2 is ColText in the Columns collection (after Relate and LeftKh), so editing
            // starts in the field picker.
            this.MainList.CurrentCell = this.MainList[2, i];
            // After the add, row i - 1 is the previous condition, and its column and operator are
            // copied so a repeated field starts filled in; values set on the DataRow show through
            // the binding.
            if(MainList.Rows.Count>1)
            {
                newrow["ColText"] = MainList["ColText", i - 1].Value;
                newrow["ColName"] = MainList["ColName", i - 1].Value;
                newrow["ColType"] = MainList["ColType", i - 1].Value;
                newrow["OperateText"] = MainList["OperateText", i - 1].Value;
                newrow["OperateName"] = MainList["OperateName", i - 1].Value;
            }
        }
        /// <summary>
        /// 清除DataGridView中当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            // Removing the grid row of a bound table also deletes its DataRow from Mytable.
            if (MainList.Rows.Count > 0)
            {
                this.MainList.Rows.RemoveAt(this.MainList.CurrentRow.Index);
            }
        }
        /// <summary>
        /// 查询列
        /// </summary>
        private void Inidw()
        {
            Coltable = new DataTable();
            Coltable.Columns.Add("ColText", Type.GetType("System.String"));
            Coltable.Columns.Add("ColName", Type.GetType("System.String"));
            Coltable.Columns.Add("ColType", Type.GetType("System.String"));
            Coltable.Columns.Add("HEAD_LETTER", Type.GetType("System.String"));
            foreach (DataGridViewColumn dvc in MyView.Columns)
            {
                // Hidden columns and columns without header text are left out of the field picker.
                if (dvc.Visible && dvc.HeaderText != "")
                {

                    try////任何原因错误,不显示字段
                    {
                        string strType = "system.string";
                        // The type falls back to system.string when the grid column declares no
                        // ValueType. FullName gives the names the operator table and Btn_Ok_Click
                        // use, for example "system.string" or "system.double".
                        if (dvc.ValueType != null) { strType = dvc.ValueType.FullName.ToLower(); }
                        DataRow colrow = Coltable.NewRow();
                        colrow["ColText"] = dvc.HeaderText;
                        colrow["ColName"] = dvc.DataPropertyName;
                        colrow["ColType"] = strType;
                        // HEAD_LETTER holds GetFirstLetter of the header and is the column handed
                        // to the picker as SetFilterCol.
                        colrow["HEAD_LETTER"] = GetFirstLetter(dvc.HeaderText);
                        Coltable.Rows.Add(colrow);
                    }
                    catch (Exception) { }
                }
            }
            ColText.DisplayField = "ColText";
            ColText.SetColName = "ColText";
            ColText.SetFilterCol = "HEAD_LETTER";
            ColText.IsExists = false;
            // The picker shows and writes ColText; the hidden ColName and ColType cells are filled
            // by AfterSelector.
            ColText.Dt = Coltable;
            //字段运算类
             Operatetable = new DataTable();
            Operatetable.Columns.Add("OperateText", Type.GetType("System.String"));
            Operatetable.Columns.Add("OperateName", Type.GetType("System.String"));
            Operatetable.Columns.Add("ColType", Type.GetType("System.String"));
            Operatetable.Columns.Add("HEAD_LETTER", Type.GetType("System.String"));

            DataRow newrow;

            newrow = Operatetable.NewRow();
            // The row is added before its fields are set; the values still land in the table,
            // since it is the same DataRow.
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " =";
            newrow["OperateName"] = " =";
            newrow["HEAD_LETTER"] = GetFirstLetter(" =");
            // " All" with a leading space is the marker matched by the RowFilter in AfterSelector.
            newrow["ColType"] = " All";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " !=";
            newrow["OperateName"] = " !=";
            newrow["HEAD_LETTER"] = GetFirstLetter(" !=");
            newrow["ColType"] = " All";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " >";
            newrow["OperateName"] = " >";
            newrow["HEAD_LETTER"] = GetFirstLetter(" >");
            newrow["ColType"] = " All";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " >=";
            newrow["OperateName"] = " >=";
            newrow["HEAD_LETTER"] = GetFirstLetter(" >=");
            newrow["ColType"] = " All";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " <";
            newrow["OperateName"] = " <";
            newrow["HEAD_LETTER"] = GetFirstLetter(" <");
            newrow["ColType"] = " All";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " <=";
            newrow["OperateName"] = " <=";
            newrow["HEAD_LETTER"] = GetFirstLetter(" <=");
            newrow["ColType"] = " All";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " Like";
            newrow["OperateName"] = " Like";
            newrow["HEAD_LETTER"] = GetFirstLetter(" Like");
            // Like forms apply only to string columns and are hidden for other types once a column
            // is picked.
            newrow["ColType"] = "system.string";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " Not Like";
            newrow["OperateName"] = " Not Like";
            newrow["HEAD_LETTER"] = GetFirstLetter(" Not Like");
            newrow["ColType"] = "system.string";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " Start With";
            newrow["OperateName"] = " Start With";
            newrow["HEAD_LETTER"] = GetFirstLetter(" Start With");
            newrow["ColType"] = "system.string";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " End With";
            newrow["OperateName"] = " End With";
            newrow["HEAD_LETTER"] = GetFirstLetter(" End With");
            newrow["ColType"] = "system.string";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " In";
            newrow["OperateName"] = " In";
            newrow["HEAD_LETTER"] = GetFirstLetter(" In");
            newrow["ColType"] = " All";

            newrow = Operatetable.NewRow();
            Operatetable.Rows.Add(newrow);
            newrow["OperateText"] = " Not In";
            newrow["OperateName"] = " Not In";
            newrow["HEAD_LETTER"] = GetFirstLetter(" Not In");
            newrow["ColType"] = " All";

            // Until a column is picked the operator list holds all operators; AfterSelector
            // replaces it with a type-filtered copy.
            OperateText.DisplayField = "OperateText";
            OperateText.SetColName = "OperateText";
            OperateText.SetFilterCol = "HEAD_LETTER";
            OperateText.IsExists = false;
            OperateText.Dt = Operatetable;
        }
        /// <summary>
        /// 编辑控件显示时挂接参照选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control can be reused across cells, so the handler is removed before
            // being added to keep exactly one subscription.
            if (e.Control is DataWindow)
            {
                (e.Control as DataWindow).AfterSelector -= new DataWindow.AfterSelectorEventHandler(AfterSelector);
                (e.Control as DataWindow).AfterSelector += new DataWindow.AfterSelectorEventHandler(AfterSelector);
            }
        }
        /// <summary>
        /// 查询参照后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AfterSelector(object sender, DataWindow.AfterSelectorEventArgs e)
        {
            // The current cell's column tells which picker produced the selection.
            string strCol = this.MainList.Columns[this.MainList.CurrentCell.ColumnIndex].Name.ToLower();
            if (strCol == "coltext")
            {////当查询左边的列名
                DataRowView dataRowView = e.Row;
                int i = this.MainList.CurrentRow.Index;
                string strType = dataRowView["ColType"].ToString();
                this.MainList["ColText", i].Value = dataRowView["ColText"];
                this.MainList["ColName", i].Value = dataRowView["ColName"];
                this.MainList["ColType", i].Value = strType;
                // The operator is reset to "=", since the previous one may not exist for the new
                // column's type.
                this.MainList["OperateText", i].Value = " =";
                this.MainList["OperateName", i].Value = " =";

                DataView dataview = new DataView(Operatetable);
                // For "system.double" this keeps =, !=, >, >=, <, <=, In and Not In and drops the
                // four Like forms.
                dataview.RowFilter = "ColType='" + strType + "' OR ColType=' All' ";
                DataTable nt = dataview.ToTable();
                OperateText.DisplayField = "OperateText";
                OperateText.SetColName = "OperateText";
                OperateText.SetFilterCol = "HEAD_LETTER";
                OperateText.IsExists = false;
                // The filtered copy becomes the operator list for every row, not just this one.
                OperateText.Dt = nt;
            }
            if (strCol == "operatetext")
            {////当查询与号操作
                DataRowView dataRowView = e.Row;
                int i = this.MainList.CurrentRow.Index;
                // Copies both the shown operator text and the name used in the expression.
                this.MainList["OperateText", i].Value = dataRowView["OperateText"];
                this.MainList["OperateName", i].Value = dataRowView["OperateName"];
            }
        }
        /// <summary>
        /// 判断是否为数字
        /// </summary>
        /// <param name="arg_data"></param>
        /// <returns></returns>
        private bool isNum(string arg_data)
        {
            double data = 0;
            // Only success matters; parsing uses the current culture, so the decimal separator
            // follows the machine's settings.
            return Double.TryParse(arg_data, out data);
        }
        /// <summary>
        /// 判断是否时间格式
        /// </summary>
        /// <param name="arg_data"></param>
        /// <returns></returns>
        private bool isDatetime(string arg_data)
        {
            DateTime data = DateTime.Parse("2014-10-01");
            // The parsed date is discarded; only whether the text parses is returned.
            return DateTime.TryParse(arg_data, out data);
        }
        /// <summary>
        /// DataGridView的选择单元格改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (MainList.Columns[e.ColumnIndex].Name == "Value")
            {
                // Only filter mode offers existing values, since only then is MyView's DataTable
                // the data being filtered.
                if (isFilter)
                {
                    string strCol = MainList["ColName", e.RowIndex].Value.ToString();
                    if (strCol != "")
                    {
                        DataTable dt= MyView.DataSource as DataTable;
                        // Filtering a copy leaves MyView's own DefaultView and its current filter
                        // untouched.
                        DataTable ndt = dt.Copy();
                        // The column name goes into the filter without brackets, and rows with
                        // null values are dropped from the list.
                        ndt.DefaultView.RowFilter = "" + strCol + " is not null";
                        DataView view = ndt.DefaultView;
                        // ToTable with distinct true gives one row per different value of that
                        // single column.
                        DataTable nt = view.ToTable(true, strCol);
                        Value.DisplayField = strCol;
                        Value.SetFilterCol= strCol;
                        Value.SetColName= strCol;
                        Value.Dt= nt;
                    }
                }
            }
            // The relation cell is read-only when empty, as on the first row, and editable
            // otherwise.
            if (MainList.Columns[e.ColumnIndex].Name == "Relate")
            {
                if (MainList["Relate", e.RowIndex].Value.ToString() == "")
                {
                    this.MainList["Relate", e.RowIndex].ReadOnly = true;
                }
                else
                {
                    this.MainList["Relate", e.RowIndex].ReadOnly = false;
                }
            }
        }
        /// <summary>
        /// 清除模板
        /// </summary>
        private void Btn_ClearRow_Click(object sender, EventArgs e)
        {
            // Clears all conditions and saves at once, so the file keeps the schema with no rows
            // even if the form is then closed.
            this.Mytable.Rows.Clear();
            DirectoryInfo ndir = new DirectoryInfo(FilePath);
            if (ndir.Exists == false)
            {
                ndir.Create();
            }
            this.Mytable.WriteXml(FileName, XmlWriteMode.WriteSchema);
        }
        /// <summary>
        ///  汉子转化成拼音
        /// </summary>
        /// <param name="CnStr"></param>
        /// <returns></returns>
        private string GetFirstLetter(string CnStr)
        {

            string strTemp = "";
            int iLen = CnStr.Length;
            int i = 0;
            // One code per character, joined in order, so the result is as long as the input.
            for (i = 0; i <= iLen - 1; i++)
            {

                strTemp += GetCharSpellCode(CnStr.Substring(i, 1));

            }
            return strTemp;
        }
        /// <summary>
        /// 取单个字符的拼音声母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetCharSpellCode(string str)
        {
            // CompareTo is a culture-sensitive comparison, so these alphabetical boundaries depend
            // on the current culture's sort order. Text sorting before the first boundary is
            // returned upper-cased, and any digit becomes "0".
            if (str.CompareTo("吖") < 0)
            {
                string temp = str.Substring(0, 1).ToUpper();
                if (System.Char.IsNumber(temp, 0))
                {
                    return "0";
                }
                else
                {
                    return temp;
                }
            }
            else if (str.CompareTo("芭") < 0)
            {
                return "A";
            }
            else if (str.CompareTo("擦") < 0)
            {
                return "B";
            }
            else if (str.CompareTo("搭") < 0)
            {
                return "C";
            }
            else if (str.CompareTo("蛾") < 0)
            {
                return "D";
            }
            else if (str.CompareTo("发") < 0)
            {
                return "E";
            }
            else if (str.CompareTo("噶") < 0)
            {
                return "F";
            }
            else if (str.CompareTo("哈") < 0)
            {
                return "G";
            }
            else if (str.CompareTo("击") < 0)
            {
                return "H";
            }
            else if (str.CompareTo("喀") < 0)
            {
                return "J";
            }
            else if (str.CompareTo("垃") < 0)
            {
                return "K";
            }
            else if (str.CompareTo("妈") < 0)
            {
                return "L";
            }
            else if (str.CompareTo("拿") < 0)
            {
                return "M";
            }
            else if (str.CompareTo("哦") < 0)
            {
                return "N";
            }
            else if (str.CompareTo("啪") < 0)
            {
                return "O";
            }
            else if (str.CompareTo("期") < 0)
            {
                return "P";
            }
            else if (str.CompareTo("然") < 0)
            {
                return "Q";
            }
            else if (str.CompareTo("撒") < 0)
            {
                return "R";
            }
            else if (str.CompareTo("塌") < 0)
            {
                return "S";
            }
            else if (str.CompareTo("挖") < 0)
            {
                return "T";
            }
            else if (str.CompareTo("昔") < 0)
            {
                return "W";
            }
            else if (str.CompareTo("压") < 0)
            {
                return "X";
            }
            else if (str.CompareTo("匝") < 0)
            {
                return "Y";
            }
            else if (str.CompareTo("座") < 0)
            {
                return "Z";
            }
            // Characters sorting at or after the last boundary get "0", the same code as digits.
            return "0";
        }
    }
}
