/*
 * Fills a tip label and four reminder grids from the business layer and keeps them current. Load
 * publishes WorkRefresh through the BaseOp.WorkRefresh delegate, reads the tip interval from the
 * ini file, starts TipTimer and refreshes once. After that, each tick, or any caller of the
 * delegate, reloads all five. The settings dialog only changes the timer's interval, and removing
 * the page from its parent stops the timer for good.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using customs_bll;

namespace customs
{
    /// <summary>
    /// The work page (工作), the first page of the main window's first tab: the tips, today's trends
    /// and the reminders, refreshed through BaseOp.WorkRefresh and by a timer at [Explain] TipTimer.
    /// </summary>
    public class UserMyWork : UserControl
    {
        private IContainer components = null;
        private Panel Pnl_Top;
        private Label Lbl_Tip;
        private Button Btn_SetTipTimer;
        private TableLayoutPanel Tbl_Lists;
        private DataGridView Dg_Trend;
        private DataGridView Dg_Birthday;
        private DataGridView Dg_EmpCont;
        private DataGridView Dg_Contract;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and WorkRefresh can set
        /// DataSource directly.
        /// </summary>
        private Timer TipTimer;

        public UserMyWork()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A TipTimer value as FrmSeTipTimer saves it ("20s", "10m", "1h", ...) in milliseconds;
        /// 20 seconds, the dialog's own default, when nothing is saved.
        /// </summary>
        private static int TipInterval(string arg_value)
        {
            int count;
            // Null, a single character or a non-numeric prefix all fall back to 20000. "5" alone
            // is rejected because the last character is always taken as the unit.
            if (arg_value == null || arg_value.Length < 2 || !int.TryParse(arg_value.Substring(0, arg_value.Length - 1), out count))
            {
                return 20000;
            }
            // The last character picks the unit: "10m" gives 10 × 60000 = 600000 ms and "1h" gives
            // 3600000. Any other letter, "s" included, is read as seconds, so "20s" gives 20000.
            switch (arg_value[arg_value.Length - 1])
            {
                case 'h':
                    return count * 3600000;
                case 'm':
                    return count * 60000;
                default:
                    return count * 1000;
            }
        }

        private void UserMyWork_Load(object sender, EventArgs e)
        {
            // A plain assignment, so the most recently loaded page is the one the delegate
            // refreshes.
            BaseOp.WorkRefresh = new BaseOp.deleWorkRefresh(WorkRefresh);
            TipTimer.Interval = TipInterval(BaseOp.ReadIniData("Explain", "TipTimer", ""));
            TipTimer.Enabled = true;
            // Fills the page at once instead of waiting a whole interval for the first tick.
            WorkRefresh();
        }

        /// <summary>
        /// Reads the tips and today's lists again.
        /// </summary>
        private void WorkRefresh()
        {
            CustomsLogic logic = new CustomsLogic();
            Lbl_Tip.Text = logic.showtip() + logic.systrendcount();
            CsLogic cs = new CsLogic();
            OparateEmp emp = new OparateEmp();
            Dg_Trend.DataSource = cs.RetrieveTrend();
            Dg_Birthday.DataSource = emp.BirthdayRemind("");
            Dg_EmpCont.DataSource = emp.EmpContRemind("");
            // The contracts whose situation was updated today.
            Dg_Contract.DataSource = cs.RemindContractList("datediff(day,update_time,getdate())=0");
        }

        private void TipTimer_Tick(object sender, EventArgs e)
        {
            WorkRefresh();
        }

        private void Btn_SetTipTimer_Click(object sender, EventArgs e)
        {
            using (FrmSeTipTimer frm = new FrmSeTipTimer())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    TipTimer.Interval = TipInterval(frm.strSetTiptimer);
                }
            }
        }

        // FrmFrame takes a page out of TabMain without disposing it; such a page stops refreshing.
        private void UserMyWork_ParentChanged(object sender, EventArgs e)
        {
            // Only Load enables the timer, so a page put back into a parent later stays without
            // automatic refresh.
            if (Parent == null)
            {
                TipTimer.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wraps a read-only grid in a GroupBox captioned arg_caption and docks both to fill the
        /// table cell at arg_column, arg_row. Returns the grid so the caller can keep it in its
        /// field.
        /// </summary>
        private static DataGridView NewList(TableLayoutPanel arg_table, string arg_name, string arg_caption, int arg_column, int arg_row)
        {
            DataGridView grid = new DataGridView();
            grid.Name = arg_name;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = Color.White;
            GroupBox box = new GroupBox();
            box.Text = arg_caption;
            box.Dock = DockStyle.Fill;
            box.Controls.Add(grid);
            arg_table.Controls.Add(box, arg_column, arg_row);
            return grid;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.Pnl_Top = new Panel();
            this.Lbl_Tip = new Label();
            this.Btn_SetTipTimer = new Button();
            this.Tbl_Lists = new TableLayoutPanel();
            this.TipTimer = new Timer(this.components);
            this.Pnl_Top.SuspendLayout();
            this.Tbl_Lists.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_Tip
            // 
            this.Lbl_Tip.Dock = DockStyle.Fill;
            this.Lbl_Tip.ForeColor = Color.Firebrick;
            this.Lbl_Tip.Name = "Lbl_Tip";
            this.Lbl_Tip.Padding = new Padding(6);
            // 
            // Btn_SetTipTimer
            // 
            this.Btn_SetTipTimer.Dock = DockStyle.Right;
            this.Btn_SetTipTimer.Name = "Btn_SetTipTimer";
            this.Btn_SetTipTimer.Size = new Size(110, 70);
            this.Btn_SetTipTimer.Text = "提示时间设置";
            this.Btn_SetTipTimer.UseVisualStyleBackColor = true;
            this.Btn_SetTipTimer.Click += new EventHandler(this.Btn_SetTipTimer_Click);
            // 
            // Pnl_Top
            // 
            this.Pnl_Top.Controls.Add(this.Lbl_Tip);
            this.Pnl_Top.Controls.Add(this.Btn_SetTipTimer);
            this.Pnl_Top.Dock = DockStyle.Top;
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new Size(1109, 70);
            // 
            // Tbl_Lists: a grid per list
            // 
            this.Tbl_Lists.ColumnCount = 2;
            this.Tbl_Lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Tbl_Lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Tbl_Lists.RowCount = 2;
            this.Tbl_Lists.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Tbl_Lists.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Tbl_Lists.Dock = DockStyle.Fill;
            this.Tbl_Lists.Name = "Tbl_Lists";
            this.Dg_Trend = NewList(this.Tbl_Lists, "Dg_Trend", "今日动态", 0, 0);
            this.Dg_Contract = NewList(this.Tbl_Lists, "Dg_Contract", "合同提醒", 1, 0);
            this.Dg_Birthday = NewList(this.Tbl_Lists, "Dg_Birthday", "生日提醒", 0, 1);
            this.Dg_EmpCont = NewList(this.Tbl_Lists, "Dg_EmpCont", "员工合同到期提醒", 1, 1);
            // 
            // TipTimer
            // 
            this.TipTimer.Tick += new EventHandler(this.TipTimer_Tick);
            // 
            // UserMyWork
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.Tbl_Lists);
            this.Controls.Add(this.Pnl_Top);
            this.Name = "UserMyWork";
            this.Size = new Size(1109, 651);
            this.Load += new EventHandler(this.UserMyWork_Load);
            this.ParentChanged += new EventHandler(this.UserMyWork_ParentChanged);
            this.Pnl_Top.ResumeLayout(false);
            this.Tbl_Lists.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
