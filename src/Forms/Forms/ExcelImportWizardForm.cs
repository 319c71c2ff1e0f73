/*
 * Works in two steps over the shared rows list. ReadFile fills the list from the file and ShowRows
 * paints it, and Import becomes clickable only when a read yields a valid row. The column map is
 * found once per read, field by field. Then every sheet row from the second on becomes an ExcelRow
 * whose Values follow data.Fields in order, the same order as the list view's middle columns.
 * Import resets each row's result, lets data.SaveRows set it, and writes the outcome into each
 * valid row's description.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using PersianDateUtilities;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    // The Excel import (the cheque registers' and the financial list's importers): picks the file, reads the first
    // sheet's rows with EPPlus, matches each field of the ExcelData to the sheet column whose first-row title is the
    // field's name, caption or one of its header-table entries, turns the cells into the fields' types, and hands the
    // rows to the ExcelData's save method, whose results it lists (update: rows already there are updated).
    public class ExcelImportWizardForm : LocalForm
    {
        private readonly ExcelData data;
        /// <summary>
        /// Filled by the last read, one entry per sheet row from row 2; Import marks its results on
        /// these same objects.
        /// </summary>
        private readonly List<ExcelRow> rows = new List<ExcelRow>();
        private readonly TextBox fileTextBox = new TextBox { Name = "fileTextBox", Bounds = new Rectangle(100, 12, 470, 22) };
        private readonly Button readButton = new Button { Name = "readButton", Text = "خواندن فایل", Bounds = new Rectangle(10, 10, 85, 26) };
        private readonly CheckBox updateCheckBox = new CheckBox { Name = "updateCheckBox", Text = "بروزرسانی موارد موجود", Bounds = new Rectangle(400, 40, 180, 22) };
        private readonly Button importButton = new Button { Name = "importButton", Text = "ورود اطلاعات", Bounds = new Rectangle(10, 38, 85, 26), Enabled = false };
        private readonly ListView rowsListView = new ListView { Name = "rowsListView", View = View.Details, FullRowSelect = true, GridLines = true, Bounds = new Rectangle(10, 70, 660, 330) };
        private readonly Label statusLabel = new Label { Name = "statusLabel", Bounds = new Rectangle(10, 405, 660, 22) };

        public ExcelImportWizardForm(ExcelData data) : this(data, false)
        {
        }

        public ExcelImportWizardForm(ExcelData data, bool update)
        {
            this.data = data;
            Text = "ورود اطلاعات از اکسل";
            updateCheckBox.Checked = update;
            Button browseButton = new Button { Text = "...", Bounds = new Rectangle(575, 10, 30, 26) };
            browseButton.Click += (s, e) =>
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" };
                if (dialog.ShowDialog() == DialogResult.OK) fileTextBox.Text = dialog.FileName;
            };
            readButton.Click += (s, e) => ReadFile();
            importButton.Click += (s, e) => Import();
            // Column layout is the row number, one column per field in data.Fields order, and then
            // the result; ShowRows fills its cells in this same order.
            rowsListView.Columns.Add("ردیف", 50);
            foreach (ExcelField field in data.Fields)
                rowsListView.Columns.Add(string.IsNullOrEmpty(field.Caption) ? field.Name : field.Name + " (" + field.Caption + ")", 100);
            rowsListView.Columns.Add("نتیجه", 150);
            Controls.AddRange(new Control[] { fileTextBox, browseButton, readButton, updateCheckBox, importButton, rowsListView, statusLabel });
            ClientSize = new Size(680, 435);
            StartPosition = FormStartPosition.CenterParent;
            ControlTools.SetFormFont(this);
        }

        // The sheet column (1-based) whose title names the field, or 0.
        private int FindColumn(ExcelWorksheet sheet, int field)
        {
            // A null or empty caption never matches, because empty titles are skipped below.
            List<string> names = new List<string> { data.Fields[field].Name, data.Fields[field].Caption };
            // Header entries are read down the field's column of the header table, and only when
            // that table has a column for this field; with no header table only the name and
            // caption are tried.
            for (int r = 0; data.Header != null && r < data.Header.GetLength(0) && field < data.Header.GetLength(1); r++)
                names.Add(data.Header[r, field]);
            // The first matching column from the left wins; e.g. a field named Amount with caption
            // مبلغ and a first row of Date, مبلغ gives 2.
            for (int c = 1; c <= sheet.Dimension.End.Column; c++)
            {
                string title = sheet.Cells[1, c].Text.Trim();
                if (title != "" && names.Contains(title)) return c;
            }
            return 0;
        }

        // The cell's value as the field's type (through the field's converter first, when it has one); null when it
        // does not read as one.
        private static object Convert(ExcelField field, object cell)
        {
            // The converter gets the trimmed text under the invariant culture, and its result
            // replaces the cell, so it may hand back a DateTime, a double or a string for the
            // checks below.
            if (field.Converter != null) cell = field.Converter(System.Convert.ToString(cell, CultureInfo.InvariantCulture).Trim());
            // Persian digits become Latin ones before any parsing; the string case at the end
            // returns the cell text without this step.
            string text = PersianDateHelper.ToLatinDigits(System.Convert.ToString(cell, CultureInfo.InvariantCulture).Trim());
            // Tried in this order: a DateTime cell as it is, a number as an Excel day serial, text
            // that is a valid Persian date, then text DateTime.TryParse reads under the current
            // culture.
            if (field.Type == ExcelDataType.Date)
                return cell is DateTime date ? date : cell is double days ? DateTime.FromOADate(days)
                    : PersianDateHelper.IsValidPersianDate(text) ? PersianDateHelper.ParsePersianDate(text) : DateTime.TryParse(text, out DateTime other) ? other : (object)null;
            // Text parses under the current culture; text that fails gives null, which ReadFile
            // marks as wrong.
            if (field.Type == ExcelDataType.Double)
                return cell is double number ? number : double.TryParse(text, out double value) ? value : (object)null;
            return System.Convert.ToString(cell, CultureInfo.InvariantCulture).Trim();
        }

        private void ReadFile()
        {
            rows.Clear();
            rowsListView.Items.Clear();
            importButton.Enabled = false;
            // Every read starts from an empty list with import off, so a read that stops early
            // leaves nothing to import.
            if (!File.Exists(fileTextBox.Text))
            {
                MessageBoxFa.Show("فایل اکسل را انتخاب کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            using (ExcelPackage package = new ExcelPackage(new FileInfo(fileTextBox.Text)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                // A sheet with no cells ends the read without a message and with an empty list.
                if (sheet.Dimension == null) return;
                int[] columns = new int[data.Fields.Count];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = FindColumn(sheet, i);
                    // A required field without a column stops the whole read; an optional one
                    // keeps 0 and reads as empty in every row.
                    if (columns[i] == 0 && !data.Fields[i].Optional)
                    {
                        MessageBoxFa.Show("ستون «" + data.Fields[i].Name + "» در فایل نیست.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return;
                    }
                }
                // Row 1 holds the titles, so data starts at row 2; e.g. a last row of 11 gives ten
                // ExcelRows.
                for (int r = 2; r <= sheet.Dimension.End.Row; r++)
                {
                    ExcelRow row = new ExcelRow { Values = new object[columns.Length], IsValid = true, Desc = "" };
                    for (int i = 0; i < columns.Length; i++)
                    {
                        ExcelField field = data.Fields[i];
                        object cell = columns[i] == 0 ? null : sheet.Cells[r, columns[i]].Value;
                        // An empty cell of a required field makes the row invalid, yet it still
                        // gets a value so the rest of the row is read. The default value comes
                        // first, then an empty string, which becomes today for a date and 0 for a
                        // number.
                        if (cell == null || System.Convert.ToString(cell).Trim() == "")
                        {
                            if (!field.Optional)
                            {
                                row.IsValid = false;
                                row.Desc = "«" + field.Name + "» خالی است";
                            }
                            cell = field.DefaultValue ?? "";
                            if (field.Type != ExcelDataType.String && System.Convert.ToString(cell) == "") cell = field.Type == ExcelDataType.Date ? (object)DateTime.Today : 0.0;
                        }
                        row.Values[i] = Convert(field, cell);
                        // Desc holds a single message, so each failure replaces the one before and
                        // a row with several bad fields shows the last.
                        if (row.Values[i] == null || !field.Optional && row.Values[i] as string == "")
                        {
                            row.IsValid = false;
                            row.Desc = "«" + field.Name + "» نادرست است";
                        }
                    }
                    rows.Add(row);
                }
            }
            ShowRows();
            importButton.Enabled = rows.Exists(row => row.IsValid);
        }

        private void ShowRows()
        {
            rowsListView.Items.Clear();
            for (int r = 0; r < rows.Count; r++)
            {
                List<string> cells = new List<string> { (r + 1).ToString() };
                foreach (object value in rows[r].Values)
                    cells.Add(value is DateTime date ? PersianDateHelper.FormatDateForDisplay(date) : System.Convert.ToString(value));
                cells.Add(rows[r].Desc);
                // Pink marks rows that failed to read or that SaveRows reported as failed.
                rowsListView.Items.Add(new ListViewItem(cells.ToArray()) { BackColor = rows[r].IsValid && rows[r].AddResult != AddDBResult.Fail ? Color.White : Color.Pink });
            }
            statusLabel.Text = "تعداد ردیف: " + rows.Count + "   ردیف های صحیح: " + rows.FindAll(row => row.IsValid).Count;
        }

        private void Import()
        {
            // Indexed by (int)AddDBResult, so the order must follow that enum's values.
            string[] results = { "ناموفق", "نادیده گرفته شد", "اضافه شد", "بروزرسانی شد" };
            // Rows that SaveRows leaves untouched show as ignored.
            foreach (ExcelRow row in rows)
                row.AddResult = AddDBResult.Ignored;
            data.SaveRows(rows, updateCheckBox.Checked);
            foreach (ExcelRow row in rows)
                if (row.IsValid) row.Desc = results[(int)row.AddResult] + (string.IsNullOrEmpty(row.Desc) ? "" : ": " + row.Desc);
            ShowRows();
            statusLabel.Text += "   اضافه شده: " + rows.FindAll(row => row.IsValid && row.AddResult == AddDBResult.Insert).Count
                + "   بروزرسانی: " + rows.FindAll(row => row.IsValid && row.AddResult == AddDBResult.Update).Count;
            // Importing again needs a new read, which rebuilds the rows.
            importButton.Enabled = false;
        }
    }
}
