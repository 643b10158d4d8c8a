using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Modeless calendar that drops below a date box; the picked date is written into the
    /// target's Text in the given format and the form closes.
    /// </summary>
    public class FrmDate : Form
    {
        private readonly Control target;
        private readonly string format;
        private readonly MonthCalendar calendar;

        public FrmDate(Control target, string format)
        {
            this.target = target;
            this.format = format;
            calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            calendar.Location = new Point(0, 0);
            DateTime date;
            if (DateTime.TryParse(target.Text, out date))
            {
                calendar.SetDate(date);
            }
            calendar.DateSelected += Calendar_DateSelected;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            Name = "FrmDate";
            ClientSize = calendar.Size;
            Controls.Add(calendar);
        }

        private void Calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            target.Text = e.Start.ToString(format);
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            base.OnKeyDown(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }
    }
}
