/*
 * Builds and shows a modal right-to-left dialog with Persian button captions, returning its own
 * small result enum in place of DialogResult. Show places an icon and a wrapping label in a
 * two-column table, with the buttons on a second row that spans both columns. After the dialog
 * closes, Show maps the DialogResult it closed with onto MBFDialogResult according to the buttons
 * asked for.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public enum MessageBoxFaButtons
    {
        OK,
        YesNo
    }

    public enum MessageBoxFaIcon
    {
        Information,
        Error,
        Question
    }

    public enum MBFDialogResult
    {
        OK,
        Yes,
        No
    }

    // Right-to-left Persian message box: a small dialog with the text, an icon and Persian buttons.
    public static class MessageBoxFa
    {
        /// <summary>
        /// The short form: one OK button and the information icon.
        /// </summary>
        public static MBFDialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        public static MBFDialogResult Show(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it.
            using (Form form = new Form())
            {
                form.Text = caption;
                form.RightToLeft = RightToLeft.Yes;
                form.RightToLeftLayout = true;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // ShowDialog with no owner takes the active window as owner, so the box is centred
                // over it.
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                // GrowAndShrink makes the dialog fit its content both ways.
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Padding = new Padding(10);

                TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
                PictureBox picture = new PictureBox { Size = new Size(32, 32), Margin = new Padding(5, 5, 15, 5) };
                picture.Image = (icon == MessageBoxFaIcon.Error ? SystemIcons.Error
                    : icon == MessageBoxFaIcon.Question ? SystemIcons.Question : SystemIcons.Information).ToBitmap();
                // A maximum width of 400 with height 0 wraps long text at 400 pixels and lets the
                // label grow downward without limit.
                Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0), Margin = new Padding(5, 12, 5, 15) };
                // Anchor None centres the button row in its two-column cell.
                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.None };
                layout.Controls.Add(picture, 0, 0);
                layout.Controls.Add(label, 1, 0);
                layout.Controls.Add(buttonPanel, 0, 1);
                layout.SetColumnSpan(buttonPanel, 2);
                form.Controls.Add(layout);

                if (buttons == MessageBoxFaButtons.YesNo)
                {
                    form.AcceptButton = AddButton(buttonPanel, "بله", DialogResult.Yes);
                    // Escape presses No.
                    form.CancelButton = AddButton(buttonPanel, "خیر", DialogResult.No);
                }
                else
                {
                    // The single button answers both Enter and Escape.
                    form.AcceptButton = form.CancelButton = AddButton(buttonPanel, "تایید", DialogResult.OK);
                }

                DialogResult result = form.ShowDialog();
                if (buttons == MessageBoxFaButtons.YesNo)
                {
                    // Any close other than Yes, including the title bar's close button (Cancel),
                    // counts as No.
                    return result == DialogResult.Yes ? MBFDialogResult.Yes : MBFDialogResult.No;
                }
                // OK boxes return OK however they were closed.
                return MBFDialogResult.OK;
            }
        }

        private static Button AddButton(FlowLayoutPanel panel, string text, DialogResult result)
        {
            Button button = new Button { Text = text, DialogResult = result };
            panel.Controls.Add(button);
            return button;
        }
    }
}
