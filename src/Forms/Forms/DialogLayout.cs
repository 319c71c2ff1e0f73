using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.Forms
{
    // The plain dialogs of the users and settings windows (after BankAddForm): a caption and a box a row, and the
    // dialog's frame around them with its save button.
    internal static class DialogLayout
    {
        public static void AddRows(Control parent, string[] captions, Control[] boxes, int labelX = 280)
        {
            for (int i = 0; i < boxes.Length; i++)
            {
                parent.Controls.Add(new Label { Text = captions[i], Location = new Point(labelX, 15 + 30 * i), Size = new Size(100, 20) });
                boxes[i].Location = new Point(labelX - 260, 12 + 30 * i);
                boxes[i].Size = new Size(250, 22);
                parent.Controls.Add(boxes[i]);
            }
        }

        public static void Frame(Form form, string title, Button saveButton, int width, int height)
        {
            form.Controls.Add(saveButton);
            form.AcceptButton = saveButton;
            form.Text = title;
            form.ClientSize = new Size(width, height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            ControlTools.SetFormFont(form);
        }
    }
}
