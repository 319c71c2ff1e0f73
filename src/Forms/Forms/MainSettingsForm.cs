/*
 * Builds the tab control in a fixed order: the display page, the SMS page, then the pages
 * ProgramSettings.AddSettingsTabs adds, and last selects the requested tab. Page gives each of the
 * first two pages its TabIndex and a save button that calls its save method; nothing is written
 * until that button is pressed. SaveDisplay writes to tblDisplay and then refreshes the main
 * window. SaveSms rewrites one SMSTexts row per grid row. Both use DatabaseHelper's main
 * connection opened by Utils.OpenConnection.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using AppState;
using Database.Maintenance;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace ValdaLor.Forms
{
    // The program's settings, a tab each, opened on the tab whose TabIndex its caller names: 0 the display (font,
    // tool bar, background, kept where DisplayInfo.Read reads them at the start), 7 the texts of the SMS messages
    // (SMSTexts, as SMS.ReadDB reads them), 8 and on the tabs of ProgramSettings.AddSettingsTabs (numbering, invoice
    // print, network, taxpayers' system, price barcode).
    public class MainSettingsForm : LocalForm
    {
        private readonly TabControl tabs = new TabControl { Name = "tabs", Dock = DockStyle.Fill };
        private readonly ComboBox fontBox = new ComboBox { Name = "fontBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox toolbarBox = new ComboBox { Name = "toolbarBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button colorButton = new Button { Name = "colorButton" };
        private readonly DataGridView smsGrid = new DataGridView { Name = "smsGrid", Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };

        public MainSettingsForm(int tab)
        {
            Name = "MainSettingsForm";
            Text = "تنظیمات برنامه";
            fontBox.Items.AddRange(new object[] { "یکان 9.5", "یکان 11.5", "یکان لاتین 11", "یکان لاتین 13", "کودک 10", "کودک 12", "تاهوما 9", "تاهوما 11" });
            toolbarBox.Items.AddRange(new object[] { "تصویر کوچک", "تصویر بزرگ" });
            // A stored index past the list falls back to the last font; e.g. 10 with eight fonts
            // gives 7.
            fontBox.SelectedIndex = Math.Min(Utils.DisplayData.SoftwareFontIndex, fontBox.Items.Count - 1);
            // Stored size 1 is the small image and any other value is the large one; SaveDisplay
            // stores the index plus one, so 1 or 2.
            toolbarBox.SelectedIndex = Utils.DisplayData.MainToolbarImageSize == 1 ? 0 : 1;
            colorButton.BackColor = Utils.DisplayData.BackgroundColor;
            colorButton.Click += delegate
            {
                ColorDialog dialog = new ColorDialog { Color = colorButton.BackColor };
                if (dialog.ShowDialog() == DialogResult.OK) colorButton.BackColor = dialog.Color;
            };
            DialogLayout.AddRows(Page("نمایش", 0, "saveDisplayButton", SaveDisplay), new[] { "قلم برنامه :", "نوار ابزار :", "رنگ زمینه :" }, new Control[] { fontBox, toolbarBox, colorButton });

            // Grid rows follow ProgramSettings.SmsSections in order, and SaveSms maps row i back
            // to section i; the grid allows no new row, so the counts stay equal.
            smsGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "پیامک", ReadOnly = true, Width = 200 });
            smsGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "متن", Width = 600 });
            foreach (SMSSection section in ProgramSettings.SmsSections)
                smsGrid.Rows.Add(section.Name, section.Text);
            Page("متن پیامک ها", 7, "saveSmsButton", SaveSms).Controls.Add(smsGrid);

            ProgramSettings.AddSettingsTabs(tabs);
            // If no page has the TabIndex asked for, the first page stays selected.
            foreach (TabPage page in tabs.TabPages)
                if (page.TabIndex == tab) tabs.SelectedTab = page;
            Controls.Add(tabs);
            ClientSize = new Size(940, 540);
            ControlTools.SetFormFont(this);
        }

        private TabPage Page(string text, int index, string buttonName, Action save)
        {
            TabPage page = new TabPage(text) { TabIndex = index, UseVisualStyleBackColor = true };
            Button button = new Button { Name = buttonName, Text = "ذخیره", Dock = DockStyle.Bottom };
            button.Click += delegate { save(); };
            page.Controls.Add(button);
            tabs.TabPages.Add(page);
            return page;
        }

        private void SaveDisplay()
        {
            Color color = colorButton.BackColor;
            Utils.OpenConnection();
            // The background is stored as 0#R#G#B#layout and keeps the current layout index; e.g.
            // white with layout 2 becomes 0#255#255#255#2.
            DatabaseHelper.ExecuteNonQuery2("UPDATE tblDisplay SET Item15='" + fontBox.SelectedIndex + "' WHERE ID=13");
            DatabaseHelper.ExecuteNonQuery2("UPDATE tblDisplay SET Item12='0#" + color.R + "#" + color.G + "#" + color.B + "#" + Utils.DisplayData.BackgroundLayoutIndex + "' WHERE ID=11");
            DatabaseHelper.MainConnection.Close();
            // Font and colour are not put into Utils.DisplayData here. ReadDisplayInfo runs after
            // the writes and the Save, and only then does the main window apply them, when this
            // form is its MDI child.
            Utils.DisplayData.MainToolbarImageSize = toolbarBox.SelectedIndex + 1;
            Utils.DisplayData.Save();
            Utils.ReadDisplayInfo();
            if (MdiParent is EasyAccPlusServer.MainForm main)
            {
                main.SetSoftwareFont();
                main.SetToolbarImageSize();
                main.SetBackground();
            }
        }

        private void SaveSms()
        {
            Utils.OpenConnection();
            for (int i = 0; i < smsGrid.Rows.Count; i++)
            {
                SMSSection section = ProgramSettings.SmsSections[i];
                section.Text = Convert.ToString(smsGrid.Rows[i].Cells[1].Value);
                // Deleting and then inserting replaces the stored text of this ID, and also
                // creates it when none was stored.
                DatabaseHelper.ExecuteNonQuery2("DELETE FROM SMSTexts WHERE ID=" + section.ID);
                // OleDb binds the ? placeholders by position, so the parameters must be added in
                // this order.
                OleDbCommand command = new OleDbCommand("INSERT INTO SMSTexts (ID, [Text]) VALUES (?, ?)", DatabaseHelper.MainConnection);
                command.Parameters.AddWithValue("@ID", section.ID);
                command.Parameters.AddWithValue("@Text", section.Text);
                command.ExecuteNonQuery();
            }
            DatabaseHelper.MainConnection.Close();
        }
    }
}
