using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;
using PersianDateUtilities;

namespace ValdaLor.Forms
{
    // One column of a base list and one field of its add form: its caption, its column, and for a combo box the
    // query of what it offers (first column the value kept, second the name shown); a date is typed yyyy/MM/dd (Persian).
    public class TableField
    {
        public readonly string Caption, Column, Choices;
        public readonly bool Required, Number, Date;

        public TableField(string caption, string column, bool required = false, bool number = false, string choices = null, bool date = false)
        {
            Date = date;
            Caption = caption;
            Column = column;
            Required = required;
            Number = number;
            Choices = choices;
        }
    }

    // The rows of one table with search, add, edit and delete, after BankListForm. The base lists (units, stores,
    // groups, types ...) are this class with their table, key, fields and captions. Fixed holds the columns that
    // pick this list's rows out of a shared table (and are written into each new row); UsedIn names the
    // (table, column) pairs whose rows keep a row from being deleted.
    public class TableListForm : LocalForm
    {
        protected readonly string Table, Key;
        protected readonly TableField[] Fields;
        protected readonly Dictionary<string, object> Fixed = new Dictionary<string, object>();
        protected readonly List<string[]> UsedIn = new List<string[]>();
        protected UserAccess ua;
        protected readonly ListView lstLV = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        protected readonly ToolStrip ts = new ToolStrip();
        protected readonly ToolStripButton tsbAdd = new ToolStripButton("جدید"), tsbEdit = new ToolStripButton("ویرایش"), tsbDelete = new ToolStripButton("حذف");
        protected readonly ToolStripTextBox searchBox = new ToolStripTextBox();
        protected readonly ToolStripLabel countLabel = new ToolStripLabel();
        private readonly List<ListViewItem> allLst = new List<ListViewItem>();

        public TableListForm(string title, string table, string key, params TableField[] fields)
        {
            Text = title;
            Name = GetType().Name;
            Table = table;
            Key = key;
            Fields = fields;
            ua = UserAccess.GetFromTag(Name);
            foreach (TableField field in fields)
                lstLV.Columns.Add(field.Caption, 120);
            ts.Items.AddRange(new ToolStripItem[] { tsbAdd, tsbEdit, tsbDelete, new ToolStripSeparator(), new ToolStripLabel("جستجو :"), searchBox, countLabel });
            tsbAdd.Click += (s, e) => { if (ua.HasAccess(AccessRules.Add, true) && OpenAddForm(-1)) ListFill(); };
            tsbEdit.Click += (s, e) => { if (lstLV.SelectedItems.Count > 0 && ua.HasAccess(AccessRules.Edit, true) && OpenAddForm((int)lstLV.SelectedItems[0].Tag)) ListFill(); };
            tsbDelete.Click += (s, e) => DeleteClick();
            lstLV.DoubleClick += (s, e) => tsbEdit.PerformClick();
            lstLV.ColumnClick += (s, e) =>
            {
                if (lstLV.ListViewItemSorter == null) lstLV.ListViewItemSorter = new ListViewItemComparer(e.Column);
                else ((ListViewItemComparer)lstLV.ListViewItemSorter).UpdateComparer(e.Column);
                lstLV.Sort();
            };
            searchBox.TextChanged += (s, e) => Search();
            Controls.Add(lstLV);
            Controls.Add(ts);
            ClientSize = new Size(700, 450);
            ControlTools.SetFormFont(this);
            Load += (s, e) => ListFill();
        }

        protected string Where()
        {
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, object> pair in Fixed)
                parts.Add(pair.Key + "=" + (pair.Value is string ? "'" + pair.Value + "'" : Convert.ToString(pair.Value)));
            return parts.Count == 0 ? "" : " WHERE " + string.Join(" AND ", parts);
        }

        // The name that each value of a combo box field stands for.
        internal static Dictionary<string, string> ChoiceNames(string query)
        {
            Dictionary<string, string> names = new Dictionary<string, string>();
            OleDbDataReader Dr = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
                names[Dr[0].ToString()] = Dr[1].ToString();
            Dr.Close();
            return names;
        }

        public void ListFill()
        {
            lstLV.Items.Clear();
            allLst.Clear();
            Utils.OpenConnection();
            Dictionary<string, string>[] choices = new Dictionary<string, string>[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
                if (Fields[i].Choices != null) choices[i] = ChoiceNames(Fields[i].Choices);
            OleDbDataReader Dr = new OleDbCommand("SELECT * FROM " + Table + Where() + " ORDER BY " + Key, DatabaseHelper.MainConnection).ExecuteReader();
            while (Dr.Read())
            {
                string[] arr = new string[Fields.Length];
                for (int i = 0; i < Fields.Length; i++)
                {
                    if (Fields[i].Column == null)
                    {
                        arr[i] = CellText(i, Convert.ToInt32(Dr[Key]));
                        continue;
                    }
                    arr[i] = Dr[Fields[i].Column].ToString();
                    if (choices[i] != null && choices[i].TryGetValue(arr[i], out string name)) arr[i] = name;
                    else if (Dr[Fields[i].Column] is DateTime date) arr[i] = PersianDateHelper.FormatDateForDisplay(date);
                    else if (Fields[i].Number && arr[i] != "") arr[i] = Utils.ToNumberStringList(double.Parse(arr[i]), true);
                }
                allLst.Add(new ListViewItem(arr) { Tag = Convert.ToInt32(Dr[Key]) });
            }
            Dr.Close();
            DatabaseHelper.MainConnection.Close();
            Search();
        }

        private void Search()
        {
            string filter = PersianDateHelper.NormalizePersianLetters(searchBox.Text);
            lstLV.Items.Clear();
            foreach (ListViewItem item in allLst)
            {
                for (int i = 0; i < item.SubItems.Count; i++)
                    if (PersianDateHelper.NormalizePersianLetters(item.SubItems[i].Text).Contains(filter))
                    {
                        lstLV.Items.Add(item);
                        break;
                    }
            }
            countLabel.Text = lstLV.Items.Count.ToString();
        }

        // The text of a column that the table does not hold (a field with no column), for the row with this key.
        protected virtual string CellText(int field, int id)
        {
            return "";
        }

        protected virtual bool OpenAddForm(int id)
        {
            return new TableAddForm(this, id).ShowDialog() == DialogResult.OK;
        }

        // True when no row of UsedIn holds the id; otherwise says so.
        protected virtual bool CanDelete(int id)
        {
            foreach (string[] use in UsedIn)
                if (DatabaseHelper.IsValueUsed(use[0], use[1], id))
                {
                    MessageBoxFa.Show("این مورد در اسناد استفاده شده است و قابل حذف نیست.", "حذف", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
                }
            return true;
        }

        protected virtual void DeleteRow(int id)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteNonQuery2("DELETE FROM " + Table + " WHERE " + Key + "=" + id);
            DatabaseHelper.MainConnection.Close();
        }

        private void DeleteClick()
        {
            if (lstLV.SelectedItems.Count == 0 || !ua.HasAccess(AccessRules.Delete, true)) return;
            int id = (int)lstLV.SelectedItems[0].Tag;
            if (!CanDelete(id)) return;
            if (MessageBoxFa.Show("حذف انجام گردد ؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
            {
                DeleteRow(id);
                ListFill();
            }
        }

        // What the add form needs of its list.
        internal string TableName => Table;
        internal string KeyName => Key;
        internal TableField[] FieldList => Fields;
        internal Dictionary<string, object> FixedValues => Fixed;
    }
}
