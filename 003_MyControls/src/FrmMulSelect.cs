/*
 * Shows a small dialog that asks for a start row and an end row. On OK it rejects either box if
 * empty or "0", parses both into BgRow and EdRow, sets DialogResult to OK and closes. Callers read
 * the two fields after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
namespace MyControls
{
    public partial class FrmMulSelect : Form
    {
        //---------------------Form------------------------------//
        public int BgRow = 0;
        public int EdRow = 0;

        public FrmMulSelect()
        {
            InitializeComponent();
        }

        private void FrmMulSelect_Load(object sender, EventArgs e)
        {
            // Puts the cursor in the start-row box as soon as the dialog opens.
            ActiveControl = TxtBgRow;
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            if (TxtBgRow.Text == "" || TxtBgRow.Text == "0")
            {
                MessageBox.Show("起始行不能为空", "返回值类型", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ActiveControl = TxtBgRow;
                return;
            }
            if (TxtEdRow.Text == "" || TxtEdRow.Text == "0")
            {
                MessageBox.Show("终止行不能为空", "返回值类型", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ActiveControl = TxtEdRow;
                return;
            }
            BgRow = int.Parse(TxtBgRow.Text);
            EdRow = int.Parse(TxtEdRow.Text);
            // This result is what lets the caller tell OK apart from Cancel, which only closes the
            // dialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
