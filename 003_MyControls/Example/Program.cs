/*
 * Builds a demo window entirely in code. It holds a MyDataGridView bound to an in-memory goods
 * table, a MyComBox fed a customer table and configured by column names, a MyDate, a text box, and
 * a button whose click shows the grid's ReturnWhere result in a label. Grid columns are added by
 * hand before DataSource is set, and SetCol runs only when the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyControls;

namespace MyControlsExample
{
    /// <summary>
    /// One window with a MyDataGridView over a small goods table (right-click for its menu), a
    /// MyComBox over a customer table, a MyDate and a button that asks for report conditions.
    /// </summary>
    public class FrmExample : Form
    {
        private readonly MyDataGridView dgvGoods = new MyDataGridView();
        private readonly MyComBox cboCus = new MyComBox();
        private readonly MyDate dtpDate = new MyDate();
        private readonly TextBox txtNote = new TextBox();
        private readonly Label lblInfo = new Label();

        public FrmExample()
        {
            Name = "FrmExample";
            Text = "MyControls example";
            ClientSize = new Size(720, 420);
            DataTable goods = new DataTable("goods");
            goods.Columns.Add("Sel", typeof(int));
            goods.Columns.Add("Code", typeof(string));
            goods.Columns.Add("GoodsName", typeof(string));
            goods.Columns.Add("Price", typeof(double));
            goods.Columns.Add("InDate", typeof(DateTime));
            string[] names = { "Steel plate", "Aluminium bar", "Copper wire", "Steel pipe", "Rubber", "Plastic pellets" };
            // The loop makes one row per name. For i = 0 it adds code A001 at price 10.5, and for
            // i = 5 it adds A006 at 63. Dates step through days 1 to 6 of one month, and Sel
            // starts at 0.
            for (int i = 0; i < names.Length; i++)
            {
                goods.Rows.Add(0, "A00" + (i + 1), names[i], 10.5 * (i + 1), new DateTime(2026, 3, i + 1));
            }
            dgvGoods.Name = "dgvGoods";
            dgvGoods.Location = new Point(10, 10);
            dgvGoods.Size = new Size(700, 250);
            dgvGoods.Numno = true;
            // With this off, the grid shows only the six data rows and no trailing blank row for
            // input.
            dgvGoods.AllowUserToAddRows = false;
            dgvGoods.RowHeadersWidth = 40;
            // SelectColName names the Sel column, which must exist both in the table and among the
            // grid columns added next.
            dgvGoods.SelectColName = "Sel";
            // Each column's Name and DataPropertyName equal the table column name, which ties it
            // to that field when DataSource is set and lets Columns["Price"] find it below.
            AddColumn("Sel", "选", 40);
            AddColumn("Code", "编号", 80);
            AddColumn("GoodsName", "名称", 200);
            AddColumn("Price", "单价", 90);
            AddColumn("InDate", "日期", 120);
            // These value types match the table's double and DateTime columns for the two non-text
            // fields.
            dgvGoods.Columns["Price"].ValueType = typeof(double);
            dgvGoods.Columns["InDate"].ValueType = typeof(DateTime);
            dgvGoods.DataSource = goods;

            DataTable cus = new DataTable("customers");
            cus.Columns.Add("CUSNO", typeof(string));
            cus.Columns.Add("CUSNAME", typeof(string));
            cus.Columns.Add("PIN", typeof(string));
            cus.Rows.Add("C01", "Shanghai Steel", "SHGT");
            cus.Rows.Add("C02", "Ningbo Port Trading", "NBGK");
            cus.Rows.Add("C03", "Shenzhen Electronics", "SZDZ");
            cus.Rows.Add("C04", "Beijing Foods", "BJSP");
            cboCus.Name = "cboCus";
            cboCus.Location = new Point(60, 275);
            cboCus.Size = new Size(200, 21);
            // These properties name customer-table columns, several at once as comma-separated
            // lists, so the names must match CUSNO, CUSNAME and PIN exactly.
            cboCus.DisplayField = "CUSNO,CUSNAME";
            cboCus.SetColName = "CUSNO";
            cboCus.SetFilterCol = "CUSNAME,PIN";
            cboCus.IsExists = false;
            cboCus.Dt = cus;
            cboCus.AfterSelector += delegate(object s, MyComBox.AfterSelectorEventArgs e)
            {
                // The handler indexes e.Row by column name, so it depends on CUSNO and CUSNAME
                // being present in the table given to the combo.
                lblInfo.Text = "AfterSelector: " + e.Row["CUSNO"] + " " + e.Row["CUSNAME"];
            };
            dtpDate.Name = "dtpDate";
            dtpDate.Location = new Point(330, 275);
            dtpDate.Size = new Size(120, 21);
            txtNote.Name = "txtNote";
            txtNote.Location = new Point(500, 275);
            txtNote.Size = new Size(120, 21);
            Button btnWhere = new Button();
            btnWhere.Name = "btnWhere";
            btnWhere.Text = "ReturnWhere";
            btnWhere.Location = new Point(10, 310);
            btnWhere.Size = new Size(110, 25);
            // The anonymous handler ignores sender and args and wraps the ReturnWhere text in
            // brackets, so an empty result shows as [].
            btnWhere.Click += delegate { lblInfo.Text = "ReturnWhere: [" + dgvGoods.ReturnWhere() + "]"; };
            lblInfo.Name = "lblInfo";
            lblInfo.Location = new Point(130, 315);
            lblInfo.Size = new Size(580, 90);
            Controls.AddRange(new Control[] {
                dgvGoods, NewLabel("客户", 10), cboCus, NewLabel("日期", 280), dtpDate,
                NewLabel("备注", 450), txtNote, btnWhere, lblInfo });
            // SetCol is deferred to Load, after every control has been added and the grid has been
            // bound.
            Load += delegate { dgvGoods.SetCol(); };
        }

        private void AddColumn(string name, string header, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = name;
            col.DataPropertyName = name;
            col.HeaderText = header;
            col.Width = width;
            dgvGoods.Columns.Add(col);
        }

        private static Label NewLabel(string text, int x)
        {
            Label lbl = new Label();
            lbl.Text = text;
            // Every label sits at y = 278, three pixels below the inputs' top at 275, so callers
            // vary only x.
            lbl.Location = new Point(x, 278);
            lbl.Size = new Size(45, 18);
            return lbl;
        }

        /// <summary>
        /// Windows Forms requires the UI thread to run in a single-threaded apartment, which this
        /// attribute sets for Main.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmExample());
        }
    }
}
