using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    // A borderless right-to-left form with its own title bar: the form's name, a close button and a line under them.
    public class LocalProForm : LocalForm
    {
        protected Label lblFormName;
        protected Button btnClose;
        protected Label lblSep;
        private Point dragStart;

        public LocalProForm()
        {
            lblFormName = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
            lblSep = new Label { Dock = DockStyle.Top, Height = 2, BorderStyle = BorderStyle.Fixed3D };
            btnClose = new Button { Size = new Size(30, 30), Location = new Point(5, 5), FlatStyle = FlatStyle.Flat, Text = "×", TabStop = false };
            // Docking runs from the last-added control back, so adding lblSep before lblFormName
            // puts the line beneath the title; swapping the two calls swaps them.
            Controls.Add(lblSep);
            Controls.Add(lblFormName);
            Controls.Add(btnClose);
            // The close button sits inside the docked title label's area, so it must be above the
            // label in z-order to be seen and clicked.
            btnClose.BringToFront();
        }

        /// <summary>
        /// Call once, after Text is set: the title copies Text only here, and a second call would
        /// attach every handler again.
        /// </summary>
        protected void Init()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            lblFormName.Text = Text;
            lblFormName.Font = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold);
            btnClose.Click += delegate { Close(); };
            lblFormName.MouseDown += delegate (object sender, MouseEventArgs e) { dragStart = e.Location; };
            lblFormName.MouseMove += delegate (object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // e is relative to the label, which moves with the form, so the offset from
                    // the press point is the distance to move: pressed at (100,10), now at
                    // (110,12) moves the form 10 right and 2 down.
                    Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
                }
            };
        }
    }
}
