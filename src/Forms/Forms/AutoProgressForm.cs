using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    // "Please wait" window that a list shows while it rebuilds its columns and rows (Show, then Close).
    public class AutoProgressForm : LocalForm
    {
        public AutoProgressForm()
        {
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 18 });
            Controls.Add(new Label { Text = "لطفا صبر کنید ...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            ClientSize = new Size(260, 60);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Text = "در حال انجام";
        }
    }
}
