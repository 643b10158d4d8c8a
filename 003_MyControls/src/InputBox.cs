using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// 参考栏位: a small modeless box beside the grid; the text typed there names a column (by its
    /// header or name, or a part of it) and the grid moves to that column in its current row.
    /// </summary>
    public class InputBox : Form
    {
        private readonly DataGridView view;
        private readonly TextBox txtCol;

        public InputBox(DataGridView argView)
        {
            view = argView;
            Label lbl = new Label();
            lbl.Text = "栏位";
            lbl.AutoSize = true;
            lbl.Location = new Point(12, 15);
            txtCol = new TextBox();
            txtCol.Name = "TxtCol";
            txtCol.Location = new Point(52, 12);
            txtCol.Size = new Size(150, 21);
            Button btnOk = new Button();
            btnOk.Name = "Btn_Ok";
            btnOk.Text = "查找";
            btnOk.Location = new Point(80, 42);
            btnOk.Size = new Size(58, 25);
            btnOk.Click += Btn_Ok_Click;
            Button btnClose = new Button();
            btnClose.Text = "关闭";
            btnClose.Location = new Point(144, 42);
            btnClose.Size = new Size(58, 25);
            btnClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lbl, txtCol, btnOk, btnClose });
            AcceptButton = btnOk;
            CancelButton = btnClose;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(216, 78);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "InputBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "参考栏位";
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            string text = txtCol.Text.Trim().ToLower();
            if (text == "" || view.Rows.Count == 0)
            {
                return;
            }
            foreach (DataGridViewColumn dc in view.Columns)
            {
                if (dc.Visible && (dc.HeaderText.ToLower().Contains(text) || dc.Name.ToLower().Contains(text)))
                {
                    int row = view.CurrentCell == null ? 0 : view.CurrentCell.RowIndex;
                    view.CurrentCell = view[dc.Index, row];
                    view.Focus();
                    return;
                }
            }
        }
    }
}
