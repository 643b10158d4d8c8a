using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// The lookup boxes' pop-up content: LookupColContext's read-only grid without its TextBox.
    /// </summary>
    public class LookupContext : UserControl
    {
        public DataGridView Dgv;

        public LookupContext()
        {
            Dgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(Dgv)).BeginInit();
            SuspendLayout();
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToResizeColumns = false;
            Dgv.AllowUserToResizeRows = false;
            Dgv.AutoGenerateColumns = false;
            Dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Dgv.BackgroundColor = SystemColors.ControlLightLight;
            Dgv.BorderStyle = BorderStyle.None;
            Dgv.ColumnHeadersVisible = false;
            Dgv.Dock = DockStyle.Fill;
            Dgv.GridColor = SystemColors.ControlLightLight;
            Dgv.MultiSelect = false;
            Dgv.Name = "Dgv";
            Dgv.ReadOnly = true;
            Dgv.RowHeadersVisible = false;
            Dgv.RowTemplate.Height = 20;
            Dgv.RowTemplate.ReadOnly = true;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.TabStop = false;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(Dgv);
            Name = "LookupContext";
            Size = new Size(270, 130);
            ((System.ComponentModel.ISupportInitialize)(Dgv)).EndInit();
            ResumeLayout(false);
        }
    }
}
