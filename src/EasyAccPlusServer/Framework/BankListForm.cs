/*
 * Shows bank account rows from the Banks table in a list view and keeps every loaded item in
 * allLst, so the search box can filter without querying again. ListFill builds the query for the
 * selected software, fills both lists, totals the Unchecked values into sumUn and disables the
 * selection buttons. It runs on Load, on every Activated, after each change made here and on
 * refresh. Selecting a row enables the toolbar, and BoF_KeyDown sends shortcuts to the same
 * handlers, which all read the selected row's Tag as the bank ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using System.Drawing;
using ValdaLor.Forms;
using EasyAccPlusServer.Dafater;
using Database.Maintenance;
using PersianDateUtilities;

namespace EasyAccPlusServer.Framework
{
    public partial class BankListForm : LocalForm
    {
        /// <summary>
        /// Access rules for this form, checked before add, edit, delete, starring and the append to
        /// Info.
        /// </summary>
        private UserAccess ua;
        /// <summary>
        /// Unchecked total from the last ListFill, reused by the filter when the search text is
        /// empty.
        /// </summary>
        private double sumUn;
        /// <summary>
        /// Every item from the last ListFill; the filter rebuilds lstLV from this list rather than
        /// from the database.
        /// </summary>
        private List<ListViewItem> allLst = new List<ListViewItem>();

        public BankListForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because this.Name is set there.
            ua = UserAccess.GetFromTag(this.Name);

            ControlTools.SetFormFont(this);
            if (Utils.DisplayData.ToolbarImageSize == 1) ControlTools.SetToolStripImage(ts);

            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
            {
                this.Text = "بانکها";
                tsbInfo.Visible = false;
                // Index 3 is colBalance (icon, name, remain, balance); ListFill also skips Balance
                // in this mode, so the values still line up with the columns.
                lstLV.Columns.RemoveAt(3);
            }
            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Check
                || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
                tsbDaftar.Visible = false;

            Utils.EditListViewCurrency(ref lstLV);

            // Without view access the button is both hidden and disabled; Ctrl+R checks Visible as
            // well, because selecting a row enables the button again.
            if (!UserAccess.GetFromTag("FrmdaftarBok").HasAccess(AccessRules.View, false))
                tsbDaftar.Enabled = tsbDaftar.Visible = false;
        }
        private void BankListForm_Load(object sender, EventArgs e)
        {
            // Added before the first ListFill, so "star" is image index 0, which ListFill gives to
            // the matching named row.
            imgLst.Images.Add("star", Properties.Resources.star);
            ListFill();
        }
        private void ListFill()
        {
            // Both lists are cleared so a reload does not duplicate rows.
            lstLV.Items.Clear();
            allLst.Clear();
            Utils.OpenConnection();
            // "WHERE 1=1" lets each filter below append " AND ..." unconditionally.
            String query = "SELECT Banks.*, Users.Name FROM Banks LEFT JOIN Users ON (Banks.UserID = Users.ID) WHERE 1=1";

            // Kind filters combine per software: Finance keeps kinds 1, 2 and 4; Loan keeps 1 and
            // 2; AS keeps only 2; Check only drops kind 3.
            if (AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Finance
                && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Loan) query += " AND BankKind <> 3";

            if (AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Check)
                    query += " AND (BankKind = 1 OR BankKind = 2 OR BankKind = 4)";

            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan
                || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS) query += " AND BankKind <> 4";

            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS) query += " AND BankKind <> 1";

            query += " ORDER BY Banks.Name";

            // Bourse replaces the whole query, dropping the Users join and every kind filter
            // except BankKind <> 0.
            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
                query = "SELECT * FROM Banks WHERE BankKind <> 0 ORDER BY Name";

            sumUn = 0;
            // Reads from the shared DatabaseHelper.MainConnection, which is closed again once
            // reading ends.
            OleDbDataReader db = new OleDbCommand(query,
                DatabaseHelper.MainConnection).ExecuteReader();
            while (db.Read())
            {
                // In Bourse mode, rows with this name are left out of both the list and the total.
                if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse
                    && db["Name"].ToString() == "نقد")
                    continue;

                // Both columns must hold numbers; an empty value gives "" and double.Parse throws.
                double b = double.Parse(db["Balance"].ToString()),
                    bl = double.Parse(db["Unchecked"].ToString());
                // Starts at 1 so arr[0], the icon column, has no text; the array length follows
                // the current column count (7 in Bourse, 8 otherwise).
                int i = 1;
                String[] arr = new String[lstLV.Columns.Count];
                arr[i++] = db["Name"].ToString();
                arr[i++] = Utils.ToNumberStringList(bl, true);
                if (AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Bourse)
                {
                    arr[i++] = Utils.ToNumberStringList(b, true);
                }
                arr[i++] = db["OPTLongName"].ToString();
                arr[i++] = db["ShortName"].ToString();
                arr[i++] = db["Branch"].ToString();
                // Line breaks become "  - " so a multi-line note fits on one row.
                arr[i++] = db["Info"].ToString().Replace(Environment.NewLine, "  - ");

                ListViewItem lvi = new ListViewItem(arr);
                // The ID kept here is what edit, delete, star, Info and the report read back.
                lvi.Tag = (int)db["ID"];
                if (db["Name"].ToString() == "نقد") lvi.ImageIndex = 0;
                // Hidden accounts are marked only by this color; the selection handler tests it to
                // keep the report button off.
                if (!(bool)db["Show"])
                    lvi.BackColor = Color.Silver;

                allLst.Add(lvi);
                lstLV.Items.Add(lvi);
                sumUn += bl;
            }
            db.Close();
            DatabaseHelper.MainConnection.Close();

            ts10.Text = "جمع مانده حساب ها : " +
                Utils.ToNumberStringList(sumUn, true) + " " + 
                CurrencyLabel.Currency;
            ts5.Text = lstLV.Items.Count.ToString();
            // Rebuilding the list drops the selection, so the buttons that act on it are turned
            // off.
            tsbEdit.Enabled = tsbDelete.Enabled = tsbPublic.Enabled = tsbRemarks.Enabled =
                tsbDaftar.Enabled = false;


            // Reapplies a search still in the box, rebuilding lstLV from the fresh allLst.
            if (!String.IsNullOrEmpty(ts11.Text))
                ts15_TextChanged(null, null);

            // A setting of 2 skips automatic column sizing; the fit button still sizes on demand.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(lstLV);
        }
        private void lstLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstLV.SelectedItems.Count > 0)
            {
                tsbEdit.Enabled = tsbDelete.Enabled = tsbPublic.Enabled =
                    tsbRemarks.Enabled = true;
                // Silver rows (Show false) get every button except the report.
                if(lstLV.SelectedItems[0].BackColor != Color.Silver)
                tsbDaftar.Enabled = true;
            }
            else
                tsbEdit.Enabled = tsbDelete.Enabled = tsbPublic.Enabled =
                    tsbDaftar.Enabled = tsbRemarks.Enabled = false;
        }
        private void lstLV_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is created on the first click; later clicks only pass the new column to
            // it before sorting.
            if (lstLV.ListViewItemSorter == null)
                lstLV.ListViewItemSorter = new ListViewItemComparer(e.Column);
            else
                ((ListViewItemComparer)lstLV.ListViewItemSorter).UpdateComparer(e.Column);
            lstLV.Sort();
        }
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (!ua.HasAccess(AccessRules.Add, true)) return;

            // -1 asks BankAddForm for a new record; the list reloads only when the dialog returns
            // OK.
            if (new BankAddForm(-1).ShowDialog() ==
                DialogResult.OK)
                ListFill();
        }
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (!ua.HasAccess(AccessRules.Edit, true)) return;

            // Also raised by double-clicking the list; it reads SelectedItems[0], so a row must be
            // selected.
            if (new BankAddForm((int)lstLV.SelectedItems[0].Tag).ShowDialog()
                == DialogResult.OK)
                ListFill();
        }
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (!ua.HasAccess(AccessRules.Delete, true)) return;

            int id = (int)lstLV.SelectedItems[0].Tag;
            // If CheckBankForDelete returns false, nothing is deleted and no confirmation is
            // shown.
            if (!RecordChecks.CheckBankForDelete(id))
                return;

            if (MessageBoxFa.Show("حذف انجام گردد ؟",
                "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information)
                == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                new OleDbCommand("DELETE FROM Banks WHERE ID=" + id,
                    DatabaseHelper.MainConnection).ExecuteNonQuery();
                DatabaseHelper.MainConnection.Close();
                ListFill();
            }
        }
        private void ts15_TextChanged(object sender, EventArgs e)
        {
            double sum = 0;
            double val = 0;
            lstLV.Items.Clear();
            // Letters are normalized on both sides so the search text and the cells compare in one
            // form.
            string myFilter = PersianDateHelper.NormalizePersianLetters(ts11.Text);
            if (string.IsNullOrEmpty(myFilter))
            {
                lstLV.Items.AddRange(allLst.ToArray());
                sum = sumUn;
            }
            else
            {
                foreach (ListViewItem item in allLst)
                {
                    // Each item is added once, at its first matching cell; every branch below ends
                    // with break.
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        if (PersianDateHelper.NormalizePersianLetters(item.SubItems[i].Text).
                            Contains(myFilter))
                        {
                            lstLV.Items.Add(item);
                            // The total uses SubItems[2], the remain column. For example, "(250"
                            // becomes "250" and is subtracted. Only "(" is removed, so text that
                            // still fails to parse is listed but not counted.
                            if (double.TryParse(item.SubItems[2].Text, out val))
                            {
                                sum += val;
                                break;
                            }
                            else
                                if (item.SubItems[2].Text.Contains("(") &&
                                    double.TryParse(
                                    item.SubItems[2].Text.Replace("(", ""),
                                    out val))
                                {
                                    sum -= val;
                                    break;
                                }
                            break;
                        }
                    }
                }
            }
            ts10.Text = "‫جمع مانده حساب ها : " + Utils.ToNumberStringList(sum, true)
                + " " + CurrencyLabel.Currency;
            ts5.Text = lstLV.Items.Count.ToString();
            // The list was rebuilt, so the selection buttons are reset.
            tsbEdit.Enabled = tsbDelete.Enabled = tsbPublic.Enabled =
                    tsbDaftar.Enabled = tsbRemarks.Enabled = false;
        }
        private void ts17_Click(object sender, EventArgs e)
        {
            ListFill();
            // Clearing the text fires ts15_TextChanged, which with an empty filter shows all items
            // and sumUn.
            ts11.Text = "";
        }
        private void BoF_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so these keys arrive here before the list view.
            if (e.KeyCode == Keys.F5)
            {
                ts11.Text = "";
                ListFill();
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                tsbAdd_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                ts11.Focus();
            }
            // These handlers all read SelectedItems[0], so they run only while a row is selected.
            if (lstLV.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                {
                    tsbEdit_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    tsbDelete_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Y)
                {
                    tsbInfo_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.M)
                {
                    remarkToolStripMenuItem_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.R && tsbDaftar.Enabled
                    && tsbDaftar.Visible)
                {
                    tsbDaftar_Click(sender, e);
                }
            }
        }
        private void BankListForm_Activated(object sender, EventArgs e)
        {
            // Reloads whenever the form is activated, including on return from dialogs opened
            // here, so changes made elsewhere appear.
            ListFill();
        }
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new EasyAccPlusServer.Help.BankHelpForm().ShowDialog();
        }
        private void remarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ua.HasAccess(AccessRules.Edit, true)) return;

            int id = (int)lstLV.SelectedItems[0].Tag;
            Utils.OpenConnection();
            // Clearing Star on every row first leaves the selected row as the only starred one.
            DatabaseHelper.ExecuteNonQuery2("UPDATE Banks SET Star = False");
            DatabaseHelper.ExecuteNonQuery2("UPDATE Banks SET Star = True WHERE ID=" +
                id.ToString());
            DatabaseHelper.MainConnection.Close();
            ListFill();
        }
        private void tsbInfo_Click(object sender, EventArgs e)
        {
            if (!ua.HasAccess(AccessRules.Edit, true)) return;

            int id = (int)lstLV.SelectedItems[0].Tag;
            // ID 0, and ID 1 in Bourse mode, are refused with a message and left unchanged.
            if (id == 0)
            {
                MessageBoxFa.Show("این حساب پیش فرض است.\n\rنمیتوانید این حساب را عمومی کنید.", "توجه",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse && id == 1)
            {
                MessageBoxFa.Show("این حساب پیش فرض است.\n\rنمیتوانید این حساب را عمومی کنید.", "توجه",
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            Utils.OpenConnection();
            // Appends a line break and fixed text to Info; ListFill shows it after "  - ".
            DatabaseHelper.ExecuteNonQuery2("UPDATE Banks SET Info = Info + '" + Environment.NewLine
                + "عمومی شد.' WHERE ID = " + id.ToString());
            DatabaseHelper.MainConnection.Close();
            ListFill();
        }

        private void tsbHideShow_Click(object sender, EventArgs e)
        {
            // Hides or shows the main toolbar and swaps the arrow icon to match.
            if (ts.Visible == true)
            {
                ts.Visible = false;
                tsbHideShow.Image = Properties.Resources.down_1_16;
            }
            else
            {
                ts.Visible = true;
                tsbHideShow.Image = Properties.Resources.up_1_16;
            }
        }
        private void tsbFit_Click(object sender, EventArgs e)
        {
            ControlTools.ListAutoSizeColumns(lstLV);
        }
        private void tsbDaftar_Click(object sender, EventArgs e)
        {
            // Opens the report for the selected ID as a non-modal MDI child of this form's parent.
            new DaftarMHReportForm((int)lstLV.SelectedItems[0].Tag)
            { MdiParent = this.ParentForm }.Show();
        }
    }
}
