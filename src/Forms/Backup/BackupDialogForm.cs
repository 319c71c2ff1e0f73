/*
 * A fixed dialog, 420 wide, on which the derived forms place controls by y position. Row places a
 * caption and a box; PathRow adds a picker button through AddButton and narrows the box to make
 * room for it. AddButton wires a click handler and adds the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Backup
{
    // The backup menu's small fixed dialogs: rows of a caption on the right and its box, folder or file boxes with
    // the "..." button that picks them, and buttons.
    public class BackupDialogForm : LocalForm
    {
        protected BackupDialogForm(string title, int height)
        {
            Text = title;
            ClientSize = new Size(420, height);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ControlTools.SetFormFont(this);
        }

        /// <summary>
        /// An empty caption adds no label; the box always fills x 20 to 290 at the given y.
        /// </summary>
        protected T Row<T>(string caption, T box, int y) where T : Control
        {
            if (caption != "") Controls.Add(new Label { Text = caption, Location = new Point(300, y + 3), Size = new Size(110, 20) });
            box.Location = new Point(20, y);
            box.Size = new Size(270, 22);
            Controls.Add(box);
            return box;
        }

        // A folder's box, or a backup file's (file: true).
        protected TextBox PathRow(string caption, int y, bool file)
        {
            TextBox box = Row(caption, new TextBox(), y);
            // The box is narrowed to x 55 to 290, so the 30-wide "..." button at x 20 fits to its
            // left.
            box.Bounds = new Rectangle(55, y, 235, 22);
            Button button = AddButton("", "...", 20, y - 1, (s, e) =>
            {
                // File mode offers only .agdb backups; folder mode starts from the folder already
                // in the box.
                CommonDialog dialog = file ? new OpenFileDialog { Filter = "پشتیبان (*.agdb)|*.agdb" } : new FolderBrowserDialog { SelectedPath = box.Text };
                if (dialog.ShowDialog() == DialogResult.OK) box.Text = file ? ((OpenFileDialog)dialog).FileName : ((FolderBrowserDialog)dialog).SelectedPath;
            });
            button.Size = new Size(30, 24);
            return box;
        }

        /// <summary>
        /// A null click handler adds a button with no handler, as CheckBackupForm's later button
        /// does.
        /// </summary>
        protected Button AddButton(string name, string text, int x, int y, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(x, y), Size = new Size(100, 28) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }
    }
}
