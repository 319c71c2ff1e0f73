/*
 * Shows one box per given column name, each ticked unless hidden, and on save writes the unticked
 * ones as this form name's hidden set. A column starts ticked unless the list from
 * CustomShow.GetList for the form holds an entry whose ColumnNameFa equals its name. Saving closes
 * the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.Forms
{
    // The columns a list shows (ProductListForm, FactorListForm): a column left unticked is kept hidden for that list
    // (ts_DefineShow, through CustomShow) until it is ticked again.
    public class ShowSettingsForm : LocalForm
    {
        private readonly string formName;
        private readonly CheckedListBox columnList = new CheckedListBox();

        public ShowSettingsForm(string formName, List<string> columnNames)
        {
            this.formName = formName;
            // FindIndex returns -1 when no hidden entry matches. So with hidden = {B} and columns
            // A, B, C, the boxes start ticked, unticked, ticked.
            List<CustomShow> hidden = CustomShow.GetList(formName);
            foreach (string name in columnNames)
                columnList.Items.Add(name, hidden.FindIndex(c => c.ColumnNameFa == name) < 0);

            Button saveButton = new Button { Text = "ذخیره", Dock = DockStyle.Bottom };
            saveButton.Click += SaveBtn_Click;
            columnList.Dock = DockStyle.Fill;
            columnList.CheckOnClick = true;
            Controls.Add(columnList);
            Controls.Add(new Label { Text = "ستون های نمایش داده شده در لیست :", Dock = DockStyle.Top });
            Controls.Add(saveButton);
            ClientSize = new Size(300, 380);
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات پیشرفته نمایش";
            AcceptButton = saveButton;
            ControlTools.SetFormFont(this);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            List<CustomShow> hidden = new List<CustomShow>();
            for (int i = 0; i < columnList.Items.Count; i++)
            {
                // Each unticked column becomes one entry, with its shown name as both ColumnName
                // and ColumnNameFa. Ticking every box passes an empty list to InsertGroup.
                if (!columnList.GetItemChecked(i))
                    hidden.Add(new CustomShow(0, formName) { ColumnName = columnList.Items[i].ToString(), ColumnNameFa = columnList.Items[i].ToString() });
            }
            CustomShow.InsertGroup(formName, hidden);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
