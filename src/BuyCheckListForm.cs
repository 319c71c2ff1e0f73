/*
 * Shows the purchase checks stored in the BuyCheck table in a filterable list, and lets the user
 * add, edit, copy, delete, print, text by SMS and import them from Excel, as well as change their
 * status. GetCheckList builds a query from the filter controls plus the optional initfilter, and
 * fills both AllItems and the ListView. Sch then narrows the visible rows in memory, without
 * touching the database. Each row's Tag holds "BltID#cn", and every row action parses it. Every
 * action that changes data writes straight to the database and then calls GetCheckList again, so
 * the list always reflects the stored state.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using Database.Maintenance;
using EasyAccPlusServer.Properties;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Forms;
using ValdaLor.Classes;
using EasyAccPlusServer.PrintCheck;
using System.Data.Common;
using PersianDateUtilities;

namespace EasyAccPlusServer.Evidence {
   /// <summary>
   /// Runs in two modes: it lists all checks, or, when the constructor receives a non-zero
   /// reference number, only the checks tied to one finance document.
   /// </summary>
   public class BuyCheckListForm : LocalForm {

      /// <summary>
      /// Permissions for this form, looked up through the form's Name; the Add, Edit, Delete and
      /// Excel import handlers check it before doing anything.
      /// </summary>
      UserAccess UserAccess;

      /// <summary>
      /// Holds every row returned by the last query; the ListView may show only a subset after a
      /// search, and Sch always rebuilds the visible rows from this list.
      /// </summary>
      List<ListViewItem> AllItems = new List<ListViewItem>();
      /// <summary>
      /// Parallel to SourceAccountComboBox.Items, index for index, with entry 0 as the "all" item
      /// whose Id is 0; GetCheckList reads Ids by the combo's SelectedIndex, so items must always
      /// be added to both lists together.
      /// </summary>
      List<CheckFilterItem> defaultacs = new List<CheckFilterItem>();
      /// <summary>
      /// Sum of the raw Amount values across AllItems; Sch reuses it when the search text is empty
      /// instead of summing again.
      /// </summary>
      double TotalsCount;
      /// <summary>
      /// Non-zero when the form was opened for a single finance reference; Load then builds
      /// initfilter from it.
      /// </summary>
      int accRefNo;

      /// <summary>
      /// The reference kind passed to the constructor; Check.GetFinanceType and GetFinanceName turn
      /// it into the AccRefType value and the label text.
      /// </summary>
      string cardex = "";
      /// <summary>
      /// SQL fragment appended to every GetCheckList query; it stays empty unless Load sets it for
      /// reference mode.
      /// </summary>
      string initfilter = "";
      /// <summary>
      /// Rebuilt on each SMS send and handed to SMSSendingForm.
      /// </summary>
      List<SMSMessage> SmsMessages = new List<SMSMessage>();

      /// <summary>
      /// fID becomes accRefNo and fs becomes cardex; both are used only later, in Load.
      /// </summary>
      public BuyCheckListForm(int fID, string fs) {
         InitializeComponent();
         UserAccess = UserAccess.GetFromTag(Name);

         accRefNo = fID;
         cardex = fs;

         ControlTools.SetFormFont(this);
         if(Utils.DisplayData.ToolbarImageSize == 1) ControlTools.SetToolStripImage(ToolStrip);
         Utils.EditListViewCurrency(ref ListView);

         // In Check-only software mode, column 13 (the finance reference column) is removed.
         // GetCheckList sizes each row array from the column count, so it writes sa[13] only
         // outside this mode to stay in range.
         if(AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Check) {
            DocPrintButton.Visible = false;
            ListView.Columns.RemoveAt(13);
         }
         // Check printing is hidden entirely, not just disabled, when the user lacks view access
         // on the mnuDoc tag.
         if(!UserAccess.GetFromTag("mnuDoc").HasAccess(AccessRules.View, false)) {
            CheckPrintButton.Enabled = CheckPrintButton.Visible = false;
         }
      }

      /// <summary>
      /// Index 0 of PeriodComboBox leaves the date pickers alone, because its handler acts only for
      /// indexes above 0. Setting it here first lets the default range below stand.
      /// </summary>
      private void BuyCheckListForm_Load(object sender, EventArgs e) {
         StateFilterComboBox.SelectedIndex = 0;
         StatusComboBox.SelectedIndex = 0;
         TypeComboBox.SelectedIndex = 0;
         PeriodComboBox.SelectedIndex = 0;

         // Default range runs from one week back to six months ahead of today.
         FromDatePicker.Value = DateTime.Today.AddDays(-7);
         ToDatePicker.Value = DateTime.Today.AddMonths(6);
         // DateLanguage 1 switches both pickers from Persian to Gregorian display.
         if(Utils.DisplayData.DateLanguage == 1) {
            FromDatePicker.UsePersianFormat = false;
            ToDatePicker.UsePersianFormat = false;
         }

         // Sentinel "all" entry with Id 0 at index 0; GetCheckList applies no account filter when
         // index 0 is selected.
         CheckFilterItem da = new CheckFilterItem();
         da.Id = 0;
         da.Title = "همه";
         defaultacs.Add(da);
         SourceAccountComboBox.Items.Add(da);

         // Accounts of Type 7 become the selectable source accounts, in reader order, after the
         // sentinel.
         Utils.OpenConnection();
         OleDbDataReader dr = new OleDbCommand(
               "SELECT Code,Name FROM Account" +
               " WHERE Type=7", DatabaseHelper.MainConnection).ExecuteReader();
         while(dr.Read()) {
            da = new CheckFilterItem();
            da.Id = (int)dr["Code"];
            da.Title = dr["Name"].ToString();
            defaultacs.Add(da);
            SourceAccountComboBox.Items.Add(da);
         }
         dr.Close(); DatabaseHelper.MainConnection.Close();

         // Selecting period index 7 fires PeriodComboBox_SelectedIndexChanged, which lets
         // Utils.SetDates choose the range for that option. initfilter then pins the query to one
         // AccRefType and AccRefNo, e.g. " AND c.AccRefType=<type> AND c.AccRefNo=25" for
         // reference 25.
         if(accRefNo != 0) {
            PeriodComboBox.SelectedIndex = 7;
            initfilter = " AND c.AccRefType=" +
               Check.GetFinanceType(cardex).ToString() +
               " AND c.AccRefNo=" + accRefNo.ToString();
            StatusSeparatorLabel2.Visible = FilterInfoLabel.Visible = true;
            FilterInfoLabel.Text = "شماره " +
                  Check.GetFinanceName(cardex) + " : " + accRefNo.ToString();
            // New checks cannot be added or imported while the list is pinned to one reference.
            AddButton.Enabled = ExcelImportButton.Enabled = false;
         }
         // Load does not fill the list itself; the Activated handler calls GetCheckList.
         SourceAccountComboBox.SelectedIndex = 0;
      }

      /// <summary>
      /// Rebuilds the whole list from the database. It combines the status, type, source-account
      /// and date filters with initfilter, resets AllItems, the total, the count and the row
      /// buttons, and then reapplies any search text.
      /// </summary>
      void GetCheckList() {
         // The list is hidden while rows are added so it does not repaint after each item.
         ListView.Visible = false;
         DateTime? fd = FromDatePicker.Value;
         DateTime? td = ToDatePicker.Value;
         ListView.Items.Clear();
         AllItems.Clear();
         TotalsCount = 0;

         string q51 = "";
         // Status index 0 adds no filter; indexes 1 to 4 filter on Status equal to that same
         // number.
         if(StatusComboBox.SelectedIndex == 1) q51 = " AND c.Status=1";
         if(StatusComboBox.SelectedIndex == 2) q51 = " AND c.Status=2";
         else if(StatusComboBox.SelectedIndex == 3) q51 = " AND c.Status=3";
         else if(StatusComboBox.SelectedIndex == 4) q51 = " AND c.Status=4";

         string cs = "";
         // Type index 1 keeps rows whose CheckType differs from the literal, index 2 keeps only
         // rows that equal it, and index 0 applies no filter.
         if(TypeComboBox.SelectedIndex == 1) cs = " AND c.CheckType<>'چك'";
         if(TypeComboBox.SelectedIndex == 2) cs = " AND c.CheckType='چك'";

         // Chooses which date column the From/To range applies to: ChDate by default, AccDate when
         // the state filter is at index 1.
         string q50 = "ChDate";
         if(StateFilterComboBox.SelectedIndex == 1) q50 = "AccDate";

         string cn = "";
         // Combo indexes map to defaultacs; for example, index 2 uses defaultacs[2].Id, the code
         // of the second Type 7 account read in Load.
         if(SourceAccountComboBox.SelectedIndex > 0) {
            cn = " AND c.drclacc=" +
                  defaultacs[SourceAccountComboBox.SelectedIndex].Id.ToString() +
                  "";
         }

         Utils.OpenConnection();
         // Utils.GetDateCmd receives the stored base query with all the filter fragments and the
         // ORDER BY, and separately the date column name and the range to apply.
         OleDbDataReader dr = Utils.GetDateCmd(
                  StringTable2.StringTable.Lookup2(-247109128 ^ -246014982) +
                  q51 + cs + cn + initfilter +
                  " ORDER BY c.AccDate",
                  q50, fd, td)
                     .ExecuteReader();

         string[] sa;
         ListViewItem lv;
         // Each row array has one slot per current column: 14 normally, or 13 in Check mode. The
         // slot positions must match the column order set in InitializeComponent.
         while(dr.Read()) {
            sa = new string[ListView.Columns.Count];
            sa[0] = dr["BltID"].ToString();
            sa[1] = dr["cn"].ToString();
            sa[2] = dr["Name"].ToString();
            sa[3] = dr["XbxNo"].ToString();
            sa[4] = dr["AccRefNo"].ToString();
            sa[5] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(dr["AccDate"].ToString()));
            sa[6] = Utils.ToNumberStringList(double.Parse(dr["Amount"].ToString()), true);

            // ChDate may be empty, in which case sa[7] stays null and the cell shows blank.
            if(dr["ChDate"].ToString() != "")
               sa[7] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(dr["ChDate"].ToString()));
            sa[8] = dr["BlnDetails"].ToString();
            // Status codes 0, 1, 2 and 4 become display labels; any other code, such as 3, is
            // shown as its raw digit. The action handlers compare against these labels, not the
            // codes.
            sa[9] = dr["Status"].ToString();
            if(sa[9] == "0") sa[9] = "معوق";
            else if(sa[9] == "1") sa[9] = "قابل پاس كردن";
            else if(sa[9] == "2") sa[9] = "وصول شده";
            else if(sa[9] == "4") sa[9] = "واريز شده";
            sa[10] = dr["MojodyBefore"].ToString();
            // Multi-line details are flattened onto one line, with each line break replaced by "
            // -> ".
            sa[11] = dr["BlnDetails"].ToString().Replace(Environment.NewLine, " -> ");
            sa[12] = dr[StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1732019221)].ToString();
            if(AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Check) {
               // An AccRefType of "-1" leaves the reference cell blank; any other type is shown as
               // its finance name followed by the reference number.
               if(dr["AccRefType"].ToString() != "-1") {
                  sa[13] = Check.GetFinanceName(dr["AccRefType"].ToString()) + " " +
                              dr["AccRefNo"].ToString();
               }
            }

            lv = new ListViewItem(sa);
            // For example, BltID 15 and cn 100234 give the Tag "15#100234". Every row action
            // splits the Tag on '#' and int.Parses both parts, so a cn that is not an integer
            // makes those handlers throw.
            lv.Tag = dr["BltID"].ToString() + "#" + dr["cn"].ToString();
            // Row colour follows the status label: status 1 is light green, 2 pink and 4 light
            // gray; others keep the default.
            if(sa[9] == "قابل پاس كردن")
               lv.BackColor = System.Drawing.Color.LightGreen;
            else if(sa[9] == "وصول شده")
               lv.BackColor = System.Drawing.Color.Pink;
            else if(sa[9] == "واريز شده")
               lv.BackColor = System.Drawing.Color.LightGray;
            AllItems.Add(lv);
            ListView.Items.Add(lv);
            // The total uses the raw database amount, not the formatted cell text that Sch parses.
            TotalsCount += double.Parse(dr["Amount"].ToString());
         }
         dr.Close(); DatabaseHelper.MainConnection.Close();

         TotalLabel.Text = "جمع : " + Utils.ToNumberStringList(TotalsCount, true) +
               " " + CurrencyLabel.Currency;
         CountLabel.Text = ListView.Items.Count.ToString();

         // Reloading clears the selection, so every button that needs a selected row is disabled
         // until ListView_SelectedIndexChanged runs again.
         DeleteButton.Enabled = EditButton.Enabled =
            CopyButton.Enabled = CollectedButton.Enabled =
               PassableButton.Enabled = DepositedButton.Enabled =
                  CheckPrintButton.Enabled = PrintA5Button.Enabled =
                     PrintThermalButton.Enabled = DocPrintButton.Enabled =
                        SmsButton.Enabled = false;
         ListView.Visible = true;

         // When SearchCount is positive and the row count exceeds it, typing no longer filters
         // live. For example, with SearchCount 500 and 800 rows, the search button appears and
         // filtering runs only when it is pressed.
         if(Utils.DisplayData.SearchCount > 0 &&
            AllItems.Count > Utils.DisplayData.SearchCount) {
            SearchHintLabel.Visible = SearchButton.Visible = true;
         } else SearchHintLabel.Visible = SearchButton.Visible = false;

         // Reapplies the current search text to the fresh rows, so the visible subset survives a
         // reload.
         if(SearchTextBox.Text != "") Sch();
         // An AutoSizeList setting of 2 keeps the current column widths.
         if(Utils.DisplayData.AutoSizeList != 2)
            ControlTools.ListAutoSizeColumns(ListView);
      }

      /// <summary>
      /// Every button that acts on a selected row is enabled only while at least one row is
      /// selected.
      /// </summary>
      private void ListView_SelectedIndexChanged(object sender, EventArgs e) {
         if(ListView.SelectedItems.Count > 0)
            DeleteButton.Enabled = EditButton.Enabled =
               CopyButton.Enabled = CollectedButton.Enabled =
                  PassableButton.Enabled = DepositedButton.Enabled =
                     CheckPrintButton.Enabled = PrintA5Button.Enabled =
                        PrintThermalButton.Enabled =
                           DocPrintButton.Enabled =
                              SmsButton.Enabled = true;
         else {
            DeleteButton.Enabled = EditButton.Enabled =
               CopyButton.Enabled = CollectedButton.Enabled =
                  PassableButton.Enabled = DepositedButton.Enabled =
                     CheckPrintButton.Enabled = PrintA5Button.Enabled =
                        PrintThermalButton.Enabled = DocPrintButton.Enabled =
                           SmsButton.Enabled = false;
         }
      }

      private void ListView_ColumnClick(object sender, ColumnClickEventArgs e) {
         // Set the ListViewItemSorter property to a new ListViewItemComparer
         // object. Setting this property immediately sorts the
         // ListView using the ListViewItemComparer object.
         if(ListView.ListViewItemSorter == null)
            ListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
         else ((ListViewItemComparer)
                  (ListView.ListViewItemSorter))
                     .UpdateComparer(e.Column);

         // Changing the column on an existing comparer does not resort the list by itself, unlike
         // assigning ListViewItemSorter, so an explicit Sort is needed.
         ListView.Sort();
      }

      /// <summary>
      /// Live filtering is skipped for large lists; SearchButton_Click calls Sch instead.
      /// </summary>
      private void SearchTextBox_TextChanged(object sender, EventArgs e) {
         if(Utils.DisplayData.SearchCount > 0 &&
            AllItems.Count > Utils.DisplayData.SearchCount) return;
         Sch();
      }

      /// <summary>
      /// Filters AllItems by the search text and refreshes the count and total. Both the search
      /// text and each cell are passed through NormalizePersianLetters, so letter variants compare
      /// equal.
      /// </summary>
      void Sch() {
         double o6a = 0, o6b = 0;
         ListView.Items.Clear();
         string ss = PersianDateHelper.NormalizePersianLetters(SearchTextBox.Text);
         // An empty search restores every row and reuses TotalsCount without reparsing.
         if(string.IsNullOrEmpty(ss)) {
            ListView.Items.AddRange(AllItems.ToArray());
            o6a = TotalsCount;
         } else foreach(ListViewItem item in AllItems) {
               // A row is added at its first matching cell, and the inner loop then breaks, so a
               // row matching in several cells is listed only once.
               for(int i = 0; i < item.SubItems.Count; i++) {
                  if(PersianDateHelper.NormalizePersianLetters(item.SubItems[i].Text).Contains(ss)) {
                     ListView.Items.Add(item);
                     // The amount is reparsed from the formatted cell 6. If parsing fails, the row
                     // still shows but adds nothing to the total.
                     if(!double.TryParse(item.SubItems[6].Text, out o6b)) break;
                     o6a += o6b;
                     break;
                  }
               }
            }
         TotalLabel.Text = "جمع : " + Utils.ToNumberStringList(o6a, true) +
               " " + CurrencyLabel.Currency;
         CountLabel.Text = ListView.Items.Count.ToString();

         // Clearing and refilling the items drops the selection, so the row buttons are disabled
         // here as well.
         DeleteButton.Enabled = EditButton.Enabled =
            CopyButton.Enabled = CollectedButton.Enabled =
               PassableButton.Enabled = DepositedButton.Enabled =
                  CheckPrintButton.Enabled = PrintA5Button.Enabled =
                     PrintThermalButton.Enabled = DocPrintButton.Enabled =
                        SmsButton.Enabled = false;
      }

      /// <summary>
      /// The list reloads first; clearing the text afterward raises TextChanged, which reruns Sch
      /// on the new rows unless the list is over the SearchCount limit.
      /// </summary>
      private void RefreshButton_Click(object sender, EventArgs e) {
         GetCheckList();
         SearchTextBox.Text = "";
      }

      private void AddButton_Click(object sender, EventArgs e) {
         if(UserAccess.HasAccess(AccessRules.Add, true) == false)
            return;
         // Mode "0" with id 0 opens the add form. The list reloads whatever the dialog returns.
         new BuyCheckAddForm(0, "0").ShowDialog();
         GetCheckList();
      }

      private void EditButton_Click(object sender, EventArgs e) {
         if(!UserAccess.HasAccess(AccessRules.Edit, true))
            return;
         // Checks labelled passable (status 1) cannot be edited. Only the first selected row is
         // considered, and the list reloads only when the dialog returns OK.
         if(ListView.SelectedItems[0].SubItems[9].Text == "قابل پاس كردن") {
            MessageBoxFa.Show(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 908576893),
                              StringTable2.StringTable.Lookup2(712108258 ^ 712626682),
                              MessageBoxFaButtons.OK,
                              MessageBoxFaIcon.Information);
            return;
         }
         string[] SelTag = ListView.SelectedItems[0]
                              .Tag.ToString().Split('#');
         int bltid = int.Parse(SelTag[0]);
         int cn = int.Parse(SelTag[1]);
         if(new BuyCheckAddForm(bltid, "1").ShowDialog() ==
            System.Windows.Forms.DialogResult.OK)
            GetCheckList();
      }

      /// <summary>
      /// Asks once, then deletes every selected check. Each check's images are removed before its
      /// BuyCheck row. Connection closing and the list reload happen once, after the loop.
      /// </summary>
      private void DeleteButton_Click(object sender, EventArgs e) {
         if(!UserAccess.HasAccess(AccessRules.Delete, true))
            return;
         if(MessageBoxFa.Show(StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491120876),
                              StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1134260168),
                              MessageBoxFaButtons.YesNo,
                              MessageBoxFaIcon.Information) ==
            MBFDialogResult.Yes) {
            Utils.OpenConnection();
            bool ch = false;
            for(int i = 0; i < ListView.SelectedItems.Count; i++) {
               string[] SelTag = ListView.SelectedItems[i]
                                    .Tag.ToString().Split('#');
               int bltid = int.Parse(SelTag[0]);
               int cn = int.Parse(SelTag[1]);
               DatabaseHelper.ExecuteNonQuery2(
                  "DELETE FROM BuyCheckImages WHERE BltID=" +
                  bltid.ToString());
               DatabaseHelper.ExecuteNonQuery2(
                  "DELETE FROM BuyCheck WHERE BltID=" +
                  bltid.ToString());
               // The notice flag is set when a deleted row's column 8 text differs from the check
               // literal and its status label is passable. The message appears once, after all
               // deletes.
               if(ListView.SelectedItems[i].SubItems[8].Text !=
                  "چك" &&
                  ListView.SelectedItems[i].SubItems[9].Text ==
                  "قابل پاس كردن")
                  ch = true;
            }
            DatabaseHelper.MainConnection.Close();
            if(ch)
               MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-729601527 ^ -728735759),
                                 StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664144428),
                                 MessageBoxFaButtons.OK,
                                 MessageBoxFaIcon.Information);
            GetCheckList();
         }
      }

      /// <summary>
      /// Toggles status 1. A row labelled passable goes back to 0, and a row with any other label
      /// is set to 1. For example, selecting one overdue row and one passable row sets them to 1
      /// and 0. Labels are read from the list before the reload, so they reflect the status before
      /// this click.
      /// </summary>
      private void PassableButton_Click(object sender, EventArgs e) {
         if(!UserAccess.HasAccess(AccessRules.Edit, true))
            return;
         Utils.OpenConnection();
         bool e1 = false;
         bool warn = false;
         for(int i = 0; i < ListView.SelectedItems.Count; i++) {
            string[] SelTag = ListView.SelectedItems[i]
                                 .Tag.ToString().Split('#');
            int bltid = int.Parse(SelTag[0]);
            int cn = int.Parse(SelTag[1]);
            string dp = "1";
            if(ListView.SelectedItems[i].SubItems[9].Text == "معوق")
               dp = "1";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "قابل پاس كردن")
               dp = "0";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "وصول شده")
               dp = "1";
            if(ListView.SelectedItems[i].SubItems[9].Text == "واريز شده")
               dp = "1";
            DatabaseHelper.ExecuteNonQuery2("UPDATE BuyCheck SET Status=" + dp +
                              " WHERE BltID=" + bltid.ToString());
            // The two notice flags apply only to rows whose column 8 text differs from the check
            // literal: warn for rows that were passable, e1 for rows that were overdue, collected
            // or deposited. Each message is shown at most once, after the loop.
            if(ListView.SelectedItems[i].SubItems[8].Text !=
               "چك") {
               if(ListView.SelectedItems[i].SubItems[9].Text ==
                  "قابل پاس كردن") warn = true;

               if(ListView.SelectedItems[i].SubItems[9].Text ==
                  "معوق") e1 = true;
               if(ListView.SelectedItems[i].SubItems[9].Text ==
                  "وصول شده") e1 = true;
               if(ListView.SelectedItems[i].SubItems[9].Text ==
                  "واريز شده") e1 = true;
            }
         }
         DatabaseHelper.MainConnection.Close();
         if(warn)
            MessageBoxFa.Show(StringTable2.StringTable.Lookup2(~-1844887625 ^ 1843770800),
                              StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573427885),
                              MessageBoxFaButtons.OK,
                              MessageBoxFaIcon.Information);
         if(e1)
            MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -50386532),
                              StringTable2.StringTable.Lookup2(-1078188147 ^ -1078714731), MessageBoxFaButtons.OK,
                              MessageBoxFaIcon.Information);
         GetCheckList();
      }

      /// <summary>
      /// Toggles status 2 the same way: a row labelled collected returns to 0, and any other label
      /// becomes 2.
      /// </summary>
      private void CollectedButton_Click(object sender, EventArgs e) {
         if(!UserAccess.HasAccess(AccessRules.Edit, true))
            return;
         Utils.OpenConnection();
         bool warn = false;
         for(int i = 0; i < ListView.SelectedItems.Count; i++) {
            string[] SelTag = ListView.SelectedItems[i]
                                 .Tag.ToString().Split('#');
            int bltid = int.Parse(SelTag[0]);
            int cn = int.Parse(SelTag[1]);
            string dd = "2";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "معوق") dd = "2";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "قابل پاس كردن") dd = "2";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "وصول شده") dd = "0";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "واريز شده") dd = "2";
            DatabaseHelper.ExecuteNonQuery2("UPDATE BuyCheck SET Status=" + dd +
                              " WHERE BltID=" + bltid.ToString());
            // Only passable rows whose column 8 text differs from the literal raise the single
            // warning after the loop.
            if(ListView.SelectedItems[i].SubItems[8].Text != "چك") {
               if(ListView.SelectedItems[i].SubItems[9].Text ==
                  "قابل پاس كردن")
                  warn = true;
            }
         }
         DatabaseHelper.MainConnection.Close();
         if(warn)
            MessageBoxFa.Show(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2124998984),
                              StringTable2.StringTable.Lookup2(1078350760 ^ 1078880944),
                              MessageBoxFaButtons.OK,
                              MessageBoxFaIcon.Information);
         GetCheckList();
      }

      /// <summary>
      /// Toggles status 4 the same way: a row labelled deposited returns to 0, and any other label
      /// becomes 4.
      /// </summary>
      private void DepositedButton_Click(object sender, EventArgs e) {
         if(!UserAccess.HasAccess(AccessRules.Edit, true))
            return;
         Utils.OpenConnection();
         bool warn = false;
         for(int i = 0; i < ListView.SelectedItems.Count; i++) {
            string[] SelTag = ListView.SelectedItems[i]
                                 .Tag.ToString().Split('#');
            int bltid = int.Parse(SelTag[0]);
            int cn = int.Parse(SelTag[1]);
            string dd = "4";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "معوق")
               dd = "4";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "قابل پاس كردن")
               dd = "4";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "وصول شده")
               dd = "4";
            if(ListView.SelectedItems[i].SubItems[9].Text ==
               "واريز شده")
               dd = "0";
            DatabaseHelper.ExecuteNonQuery2("UPDATE BuyCheck SET Status=" + dd +
                              " WHERE BltID=" + bltid.ToString());
            if(ListView.SelectedItems[i].SubItems[8].Text != "چك") {
               if(ListView.SelectedItems[i].SubItems[9].Text ==
                  "قابل پاس كردن")
                  warn = true;
            }
         }
         DatabaseHelper.MainConnection.Close();
         if(warn)
            MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-442908773 ^ -443889053),
                              StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149367611),
                              MessageBoxFaButtons.OK,
                              MessageBoxFaIcon.Information);
         GetCheckList();
      }

      /// <summary>
      /// Index 0 keeps whatever range the pickers hold; any other index lets Utils.SetDates fill
      /// both dates, starting from today, for that option.
      /// </summary>
      private void PeriodComboBox_SelectedIndexChanged(object sender, EventArgs e) {
         if(PeriodComboBox.SelectedIndex > 0) {
            DateTime? fd = DateTime.Today, td = DateTime.Today;
            Utils.SetDates(PeriodComboBox.SelectedIndex, ref fd, ref td);
            FromDatePicker.Value = fd; ToDatePicker.Value = td;
         }
      }

      /// <summary>
      /// Acts on the first selected row only; just the BltID part of the Tag reaches the print
      /// form.
      /// </summary>
      private void CheckPrintButton_Click(object sender, EventArgs e) {
         string[] SelTag = ListView.SelectedItems[0]
                           .Tag.ToString().Split('#');
         int bltid = int.Parse(SelTag[0]);
         int cn = int.Parse(SelTag[1]);
         new CheckPrintForm(bltid, DocTypes.BuyCheck)
               .ShowDialog();
      }


      /// <summary>
      /// A5 financial print of the first selected check, by BltID.
      /// </summary>
      private void PrintA5Button_Click(object sender, EventArgs e) {
         int id = int.Parse(ListView.SelectedItems[0]
                        .Tag.ToString().Split('#')[0]);
         new Financial.FinancialPrintForm(id, PrintTypes.A5,
                                 FinanceTypes.BuyCheck).ShowDialog();
      }

      /// <summary>
      /// Same as the A5 print, but with the thermal print type.
      /// </summary>
      private void PrintThermalButton_Click(object sender, EventArgs e) {
         int id = int.Parse(ListView.SelectedItems[0]
                              .Tag.ToString().Split('#')[0]);
         new Financial.FinancialPrintForm(id, PrintTypes.Thermal,
                                 FinanceTypes.BuyCheck).ShowDialog();
      }

      /// <summary>
      /// KeyPreview is set, so the form receives these keys before the focused control. The
      /// handlers are called directly, so a button's Enabled state is not consulted, except by the
      /// Ctrl+C check.
      /// </summary>
      private void BuyCheckListForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
         if(e.KeyCode == System.Windows.Forms.Keys.F5) {
            // F5 clears the search and then reloads.
            SearchTextBox.Text = "";
            GetCheckList();
         } else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.N)
            AddButton_Click(sender, e);
         else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.X)
            ExcelImportButton_Click(sender, e);
         else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.F)
            SearchTextBox.Focus();
         // Row shortcuts work only while a row is selected, which keeps the SelectedItems[0]
         // lookups in range.
         if(ListView.SelectedItems.Count > 0) {
            if(e.Control && e.KeyCode == System.Windows.Forms.Keys.E)
               EditButton_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.D)
               DeleteButton_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.P)
               PrintA5Button_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.Q)
               PrintThermalButton_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.R)
               PassableButton_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.O) {
               // Ctrl+O is ignored in Check mode, where the document print button is hidden.
               if(AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Check) DocPrintButton_Click(sender, e);
            } else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.B)
               CollectedButton_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.V)
               DepositedButton_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.M)
               SmsButton_Click(sender, e);
            else if(e.Control && e.KeyCode == System.Windows.Forms.Keys.C &&
                     CheckPrintButton.Enabled &&
                     CheckPrintButton.Visible)
               CheckPrintButton_Click(sender, e);
         }
      }

      /// <summary>
      /// Builds one SMS per selected check from the template of SMS section 41. A contact with no
      /// mobile number gets an entry with their Tell1 number and empty text.
      /// </summary>
      private void SmsButton_Click(object sender, EventArgs e) {
         SMSSection S = Array.Find(AppState.ProgramSettings.SmsSections, f => f.ID == 41);
         SmsMessages.Clear();
         string IDs = "";
         for(int i = 0; i < ListView.SelectedItems.Count; i++) {
            string[] SelTag = ListView.SelectedItems[i].Tag.ToString().Split('#');
            int bID = int.Parse(SelTag[0]);
            int cN = int.Parse(SelTag[1]);
            // Each BltID is wrapped by two stored fragments. Below, the last three characters of
            // the combined text are dropped before it is appended after WHERE. With nothing
            // selected the length would go negative and Substring would throw.
            IDs += StringTable2.StringTable.Lookup2(348852848 ^ 348940456) + bID.ToString() +
                   StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107358491);
         }
         IDs = IDs.Substring(0, IDs.Length - 3);
         Utils.OpenConnection();
         System.Data.OleDb.OleDbDataReader dr =
                  new System.Data.OleDb.OleDbCommand(
                        "SELECT Name,MobileNo,Tell1,ChDate,XbxNo,BankTitle," +
                        "Amount,AccDate,MojodyBefore,BlnDetails AS CheckDesc FROM BuyCheck LEFT JOIN Crd " +
                        "ON Crd.ID= BuyCheck.drclaccead WHERE" + IDs,
                        DatabaseHelper.MainConnection)
                     .ExecuteReader();
         while(dr.Read()) {
            // Rows without a mobile number skip the template entirely.
            if(dr["MobileNo"].ToString() == "") {
               SmsMessages.Add(
                     new SMSMessage(dr["Name"].ToString(),
                                    dr["Tell1"].ToString().Trim(), ""));
            } else {
               // Each ~Key~ placeholder in the template is replaced with the matching field. A
               // null ChDate yields an empty string, and dates use the display format.
               string s = S.Text;
               s = s.Replace("~Name~", dr["Name"].ToString());
               s = s.Replace("~Tell1~", dr["Tell1"].ToString());
               s = s.Replace("~MobileNo~", dr["MobileNo"].ToString());
               s = s.Replace("~Amount~", Utils.ToNumberString(
                  double.Parse(dr["Amount"].ToString()), true));
               s = s.Replace("~BName~", dr["BankTitle"].ToString());
               s = s.Replace("~BkNo~", dr["XbxNo"].ToString());
               s = s.Replace("~ChDate~", dr["ChDate"] == DBNull.Value ? "" : PersianDateHelper.FormatDateForDisplay(
                  (DateTime)dr["ChDate"]));
               s = s.Replace("~BnDate~", PersianDateHelper.FormatDateForDisplay(
                  (DateTime)dr["AccDate"]));
               // One more placeholder, whose key and source column both come from the string
               // table, is filled from this row.
               s = s.Replace(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567594317),
                  dr[StringTable2.StringTable.Lookup2(387941899 ^ 387451649)].ToString());
               s = s.Replace("~Today~", PersianDateHelper.FormatDateForDisplay(DateTime.Today));
               s = s.Replace("~Mojodi~", dr["MojodyBefore"].ToString());
               SmsMessages.Add(
                     new SMSMessage(dr["Name"].ToString(),
                                    dr["MobileNo"].ToString().Trim(), s));
            }
         }
         dr.Close(); DatabaseHelper.MainConnection.Close();
         // The dialog receives every message, including those with empty text.
         new SMSSendingForm(SmsMessages).ShowDialog();
      }

      private void DocPrintButton_Click(object sender, EventArgs e) {
         // Only checks labelled passable (status 1) can have their accounting document printed;
         // any other status gets a message and stops.
         if(ListView.SelectedItems[0].SubItems[9].Text != "قابل پاس كردن") {
            MessageBoxFa.Show(StringTable2.StringTable.Lookup2(1365481352 ^ 1366355122),
                              StringTable2.StringTable.Lookup2(-1255741211 ^ -1255222787),
                              MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return;
         }
         new Report.DocPrintForm(
               int.Parse(ListView.SelectedItems[0].Tag.ToString().Split('#')[0]),
               DocTypes.BuyCheck, PrintTypes.A5).ShowDialog();
      }

      /// <summary>
      /// Hides or shows the main toolbar and flips the arrow icon to match.
      /// </summary>
      private void ToggleToolbarButton_Click(object sender, EventArgs e) {
         if(ToolStrip.Visible) {
            ToolStrip.Visible = false;
            ToggleToolbarButton.Image = Resources.down_1_16;
         } else {
            ToolStrip.Visible = true;
            ToggleToolbarButton.Image = Resources.up_1_16;
         }
      }

      /// <summary>
      /// The list is hidden while Sch refills it so it does not repaint after each item.
      /// </summary>
      private void SearchButton_Click(object sender, EventArgs e) {
         ListView.Visible = false;
         Sch();
         ListView.Visible = true;
      }

      private void AutoSizeColumnsButton_Click(object sender, EventArgs e) {
         ControlTools.ListAutoSizeColumns(ListView);
      }

      /// <summary>
      /// Runs every time the form regains focus, so the list also reloads after each dialog closes.
      /// </summary>
      private void BuyCheckListForm_Activated(object sender, EventArgs e) {
         GetCheckList();
      }

      private void ExcelImportButton_Click(object sender, EventArgs e) {
         // Passes the combined Add and Edit flags in one HasAccess call.
         if(!UserAccess.HasAccess(AccessRules.Add | AccessRules.Edit, true))
            return;
         ImportFromExcel();
      }

      /// <summary>
      /// The first row of the array holds display headings and the second holds the matching field
      /// names. SaveExcelRows reads each row's Values by position in the Fields list below: 0 cn, 1
      /// BankTitle, 2 XbxNo, 3 ChDate, 4 Name, 5 AccDate, 6 Amount, 7 drclaccead, 8 EntryAccDate.
      /// Reordering the list breaks the casts there.
      /// </summary>
      void ImportFromExcel() {
         new ExcelImportWizardForm(
               new ExcelData(
                  new string[,] {
            { "شماره چک", "بانک صادركننده", "شماره حساب/كارت بانكي",
               "تاریخ موعد پرداخت", "نام صاحب حساب", "تاریخ وصول/ پاس كردن",
               "مبلغ", "حسابدار منبع", "تاریخ چك در حسابداری" },
            {"cn","BankTitle","XbxNo","ChDate","Name","AccDate",
               "Amount","drclaccead",""}
                  }, SaveExcelRows) {
                     Fields = {
               new ExcelField("cn",false,"شماره چك",null,ExcelDataType.String,""),
               new ExcelField("BankTitle",false,"بانك صادر كننده",null,ExcelDataType.String,""),
               new ExcelField("XbxNo",true,"",null,ExcelDataType.String,""),
               new ExcelField("ChDate",false,"تاریخ چك",null,ExcelDataType.Date,""),
               new ExcelField("Name",false,"نام صاحب حساب",null,ExcelDataType.String,""),
               new ExcelField("AccDate",false,"تاریخ وصول/ پاس كردن",null,
                                                               ExcelDataType.Date,""),
               new ExcelField("Amount",false,"مبلغ",null,ExcelDataType.Double,""),
               new ExcelField("drclaccead",true,"",null,ExcelDataType.String,""),
               new ExcelField("EntryAccDate",true,"",null,ExcelDataType.String,"")
            }}).ShowDialog();
         // Reloads after the wizard closes so that imported rows appear.
         GetCheckList();
      }

      /// <summary>
      /// Called by the import wizard with its parsed rows. Only rows marked valid are processed;
      /// each one gets an AddResult, with a description when it fails. Invalid rows are left
      /// untouched, and the method always returns true.
      /// </summary>
      static bool SaveExcelRows(List<ExcelRow> ers, bool up) {
         Utils.OpenConnection();
         System.Data.OleDb.OleDbDataReader dr;
         int MainID = 0;
         System.Data.OleDb.OleDbCommand com =
               new System.Data.OleDb.OleDbCommand(
                  "SELECT MAX(BltID) FROM BuyCheck",
                  DatabaseHelper.MainConnection);
         // MAX(BltID) on an empty table returns a database null. Casting that to int throws, and
         // the catch leaves MainID at 0, so the first inserted id is 1.
         try { MainID = (int)com.ExecuteScalar(); } catch { }
         for(int k = 0; k < ers.Count; k++) {
            if(ers[k].IsValid == true) {
               int existingId = 0;
               int crclaccead = 0;
               string crcltitle = "";
               int finaltype = -1;
               string finalcode = "";
               try {
                  // The first lookup uses Values[1]; if it does not yield a non-zero account, the
                  // row fails and the next row is tried.
                  com = new System.Data.OleDb.OleDbCommand(
                        StringTable2.StringTable.Lookup2(-1517188674 ^ -1517062948),
                        DatabaseHelper.MainConnection);
                  com.Parameters.AddWithValue("?", (string)ers[k].Values[1]);
                  dr = com.ExecuteReader();
                  if(dr.HasRows) {
                     dr.Read();
                     crclaccead = (int)dr[StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156466955)];
                     crcltitle = dr[StringTable2.StringTable.Lookup2(1585647607 ^ 1585562907)].ToString();
                  }
                  dr.Close();
                  if(crclaccead == 0) {
                     ers[k].AddResult = AddDBResult.Fail;
                     ers[k].Desc = "شماره حساب صاحب چك يافت نشد";
                     continue;
                  }
                  // The second lookup uses Values[4] and must find a type, otherwise finaltype
                  // stays -1 and the row fails.
                  com = new System.Data.OleDb.OleDbCommand(
                        StringTable2.StringTable.Lookup2(930200866 ^ 929218960),
                        DatabaseHelper.MainConnection);
                  com.Parameters.AddWithValue("?", (string)ers[k].Values[4]);
                  dr = com.ExecuteReader();
                  if(dr.HasRows) {
                     dr.Read();
                     finaltype = (int)dr[StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643311510)];
                     finalcode = dr[StringTable2.StringTable.Lookup2(~1660557078 ^ -1660475921)].ToString();
                  }
                  dr.Close();
                  if(finaltype == -1) {
                     ers[k].AddResult = AddDBResult.Fail;
                     ers[k].Desc = "حساب مبدا چك يافت نشد";
                     continue;
                  }
                  // The third lookup uses Values[0] to find an existing record. A found id means
                  // update, 0 means insert.
                  com = new System.Data.OleDb.OleDbCommand(
                        StringTable2.StringTable.Lookup2(~1736524703 ^ -1737637546),
                        DatabaseHelper.MainConnection);
                  com.Parameters.AddWithValue("?", (string)ers[k].Values[0]);
                  dr = com.ExecuteReader();
                  if(dr.HasRows) {
                     dr.Read();
                     existingId = (int)dr[StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909363165)];
                  }
                  dr.Close();
                  if(existingId == 0) {
                     // New ids are assigned in memory, one after another. For example, a stored
                     // maximum of 40 gives three new rows the ids 41, 42 and 43.
                     MainID++;
                     // OleDb binds "?" parameters by position, so the order of the AddWithValue
                     // calls must match the placeholder order in the stored statement.
                     com = new System.Data.OleDb.OleDbCommand(
                           StringTable2.StringTable.Lookup2(1038698295 ^ 1039809273),
                           DatabaseHelper.MainConnection);
                     com.Parameters.AddWithValue("?", MainID);
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[0]);
                     com.Parameters.AddWithValue("?", crclaccead);
                     com.Parameters.AddWithValue("?", crcltitle);
                     com.Parameters.AddWithValue("?", finaltype);
                     com.Parameters.AddWithValue("?", finalcode);
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[2]);
                     com.Parameters.AddWithValue("?", (DateTime)ers[k].Values[5]);
                     com.Parameters.AddWithValue("?", (double)ers[k].Values[6]);
                     com.Parameters.AddWithValue("?", "0");
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[8]);
                     com.Parameters.AddWithValue("?", (DateTime)ers[k].Values[3]);
                     com.Parameters.AddWithValue("?", "");
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[7]);
                     com.Parameters.AddWithValue("?", User.CurrentUser.ID);
                     com.ExecuteNonQuery();
                     ers[k].AddResult = AddDBResult.Insert;
                  } else if(up) {
                     com = new System.Data.OleDb.OleDbCommand(
                           StringTable2.StringTable.Lookup2(548073628 ^ 549023810),
                           DatabaseHelper.MainConnection);
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[0]);
                     com.Parameters.AddWithValue("?", crclaccead);
                     com.Parameters.AddWithValue("?", crcltitle);
                     com.Parameters.AddWithValue("?", finaltype);
                     com.Parameters.AddWithValue("?", finalcode);
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[2]);
                     com.Parameters.AddWithValue("?", (DateTime)ers[k].Values[5]);
                     com.Parameters.AddWithValue("?", (double)ers[k].Values[6]);
                     com.Parameters.AddWithValue("?", "0");
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[8]);
                     com.Parameters.AddWithValue("?", (DateTime)ers[k].Values[3]);
                     com.Parameters.AddWithValue("?", "");
                     com.Parameters.AddWithValue("?", (string)ers[k].Values[7]);
                     com.Parameters.AddWithValue("?", User.CurrentUser.ID);
                     com.Parameters.AddWithValue("?", existingId);
                     com.ExecuteNonQuery();
                     ers[k].AddResult = AddDBResult.Update;
                  } else {
                     ers[k].AddResult = AddDBResult.Ignored;
                  }
               } catch {
                  ers[k].AddResult = AddDBResult.Fail;
                  ers[k].Desc = "خطاي داخلی برنامه";
               }
            }
         }
         DatabaseHelper.MainConnection.Close();
         return true;
      }

      /// <summary>
      /// Copy needs Add rights. It opens the add form with the selected BltID and mode "-1", and
      /// reloads only when the dialog returns OK.
      /// </summary>
      private void CopyButton_Click(object sender, EventArgs e) {
         if(!UserAccess.HasAccess(AccessRules.Add, true))
            return;
         string[] SelTag = ListView.SelectedItems[0]
               .Tag.ToString().Split('#');
         int bltid = int.Parse(SelTag[0]);
         int cn = int.Parse(SelTag[1]);
         if(new BuyCheckAddForm(bltid, "-1").ShowDialog() ==
            System.Windows.Forms.DialogResult.OK)
            GetCheckList();
      }

      private System.ComponentModel.IContainer components;
      /// <summary>
      /// The column order set in InitializeComponent fixes the cell indexes used throughout: 6
      /// amount, 8 details, 9 status label, 13 finance reference.
      /// </summary>
      private System.Windows.Forms.ListView ListView;
      private System.Windows.Forms.ColumnHeader IdColumn;
      private System.Windows.Forms.ColumnHeader CheckNoColumn;
      private System.Windows.Forms.ColumnHeader NameColumn;
      private System.Windows.Forms.ColumnHeader AccountNoColumn;
      private System.Windows.Forms.ColumnHeader RefNoColumn;
      private System.Windows.Forms.ColumnHeader AccDateColumn;
      private System.Windows.Forms.ColumnHeader AmountColumn;
      private System.Windows.Forms.ColumnHeader ChDateColumn;
      private System.Windows.Forms.ColumnHeader DetailsColumn;
      private System.Windows.Forms.ColumnHeader StatusColumn;
      private System.Windows.Forms.ColumnHeader BalanceColumn;
      private System.Windows.Forms.ColumnHeader DescriptionColumn;
      private System.Windows.Forms.ColumnHeader InfoColumn;
      /// <summary>
      /// Column 13; the constructor removes it in Check mode.
      /// </summary>
      private System.Windows.Forms.ColumnHeader FinanceRefColumn;
      private System.Windows.Forms.StatusStrip StatusStrip;
      private System.Windows.Forms.ToolStripStatusLabel CountCaptionLabel;
      private System.Windows.Forms.ToolStripStatusLabel CountLabel;
      private System.Windows.Forms.ToolStripStatusLabel StatusSeparatorLabel1;
      private System.Windows.Forms.ToolStripStatusLabel TotalLabel;
      private System.Windows.Forms.ToolStripStatusLabel StatusSeparatorLabel2;
      private System.Windows.Forms.ToolStripStatusLabel FilterInfoLabel;
      private System.Windows.Forms.ToolStrip FilterToolStrip;
      private System.Windows.Forms.ToolStripLabel SearchLabel;
      private System.Windows.Forms.ToolStripTextBox SearchTextBox;
      private System.Windows.Forms.ToolStripButton SearchButton;
      private System.Windows.Forms.ToolStripLabel SearchHintLabel;
      private System.Windows.Forms.ToolStripLabel TypeLabel;
      private System.Windows.Forms.ToolStripComboBox TypeComboBox;
      private System.Windows.Forms.ToolStripLabel StatusLabel;
      private System.Windows.Forms.ToolStripComboBox StatusComboBox;
      private System.Windows.Forms.ToolStripLabel SourceAccountLabel;
      private System.Windows.Forms.ToolStripComboBox SourceAccountComboBox;
      private System.Windows.Forms.ToolStripLabel StateFilterLabel;
      private System.Windows.Forms.ToolStripComboBox StateFilterComboBox;
      private System.Windows.Forms.ToolStripLabel FromDateLabel;
      private ValdaLor.ToolStripEasyDateTime FromDatePicker;
      private System.Windows.Forms.ToolStripLabel ToDateLabel;
      private ValdaLor.ToolStripEasyDateTime ToDatePicker;
      private System.Windows.Forms.ToolStripLabel PeriodLabel;
      private System.Windows.Forms.ToolStripComboBox PeriodComboBox;
      private System.Windows.Forms.ToolStripButton RefreshButton;
      private System.Windows.Forms.ToolStripButton ToggleToolbarButton;
      private System.Windows.Forms.ToolStripButton AutoSizeColumnsButton;
      private System.Windows.Forms.ToolStrip ToolStrip;
      private System.Windows.Forms.ToolStripButton AddButton;
      private System.Windows.Forms.ToolStripButton EditButton;
      private System.Windows.Forms.ToolStripButton DeleteButton;
      private System.Windows.Forms.ToolStripButton CopyButton;
      private System.Windows.Forms.ToolStripButton PrintA5Button;
      private System.Windows.Forms.ToolStripButton PrintThermalButton;
      private System.Windows.Forms.ToolStripButton DocPrintButton;
      private System.Windows.Forms.ToolStripButton SmsButton;
      private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
      private System.Windows.Forms.ToolStripButton PassableButton;
      private System.Windows.Forms.ToolStripButton CollectedButton;
      private System.Windows.Forms.ToolStripButton DepositedButton;
      private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
      private System.Windows.Forms.ToolStripButton CheckPrintButton;
      private System.Windows.Forms.ToolStripButton ExcelImportButton;

      /// <summary>
      /// Releases the designer's component container before the base form cleans up.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if(disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The StatusComboBox has five entries (indexes 0 to 4), TypeComboBox three,
      /// StateFilterComboBox two and PeriodComboBox eight. The filter code in GetCheckList and Load
      /// relies on these index ranges.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyCheckListForm));
         this.ListView = new System.Windows.Forms.ListView();
         this.IdColumn = new System.Windows.Forms.ColumnHeader();
         this.CheckNoColumn = new System.Windows.Forms.ColumnHeader();
         this.NameColumn = new System.Windows.Forms.ColumnHeader();
         this.AccountNoColumn = new System.Windows.Forms.ColumnHeader();
         this.RefNoColumn = new System.Windows.Forms.ColumnHeader();
         this.AccDateColumn = new System.Windows.Forms.ColumnHeader();
         this.AmountColumn = new System.Windows.Forms.ColumnHeader();
         this.ChDateColumn = new System.Windows.Forms.ColumnHeader();
         this.DetailsColumn = new System.Windows.Forms.ColumnHeader();
         this.StatusColumn = new System.Windows.Forms.ColumnHeader();
         this.BalanceColumn = new System.Windows.Forms.ColumnHeader();
         this.DescriptionColumn = new System.Windows.Forms.ColumnHeader();
         this.InfoColumn = new System.Windows.Forms.ColumnHeader();
         this.FinanceRefColumn = new System.Windows.Forms.ColumnHeader();
         this.StatusStrip = new System.Windows.Forms.StatusStrip();
         this.CountCaptionLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.CountLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.StatusSeparatorLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
         this.TotalLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.StatusSeparatorLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
         this.FilterInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.FilterToolStrip = new System.Windows.Forms.ToolStrip();
         this.SearchLabel = new System.Windows.Forms.ToolStripLabel();
         this.SearchTextBox = new System.Windows.Forms.ToolStripTextBox();
         this.SearchButton = new System.Windows.Forms.ToolStripButton();
         this.SearchHintLabel = new System.Windows.Forms.ToolStripLabel();
         this.TypeLabel = new System.Windows.Forms.ToolStripLabel();
         this.TypeComboBox = new System.Windows.Forms.ToolStripComboBox();
         this.StatusLabel = new System.Windows.Forms.ToolStripLabel();
         this.StatusComboBox = new System.Windows.Forms.ToolStripComboBox();
         this.SourceAccountLabel = new System.Windows.Forms.ToolStripLabel();
         this.SourceAccountComboBox = new System.Windows.Forms.ToolStripComboBox();
         this.StateFilterLabel = new System.Windows.Forms.ToolStripLabel();
         this.StateFilterComboBox = new System.Windows.Forms.ToolStripComboBox();
         this.FromDateLabel = new System.Windows.Forms.ToolStripLabel();
         this.FromDatePicker = new ValdaLor.ToolStripEasyDateTime();
         this.ToDateLabel = new System.Windows.Forms.ToolStripLabel();
         this.ToDatePicker = new ValdaLor.ToolStripEasyDateTime();
         this.PeriodLabel = new System.Windows.Forms.ToolStripLabel();
         this.PeriodComboBox = new System.Windows.Forms.ToolStripComboBox();
         this.RefreshButton = new System.Windows.Forms.ToolStripButton();
         this.ToggleToolbarButton = new System.Windows.Forms.ToolStripButton();
         this.AutoSizeColumnsButton = new System.Windows.Forms.ToolStripButton();
         this.ToolStrip = new System.Windows.Forms.ToolStrip();
         this.AddButton = new System.Windows.Forms.ToolStripButton();
         this.EditButton = new System.Windows.Forms.ToolStripButton();
         this.DeleteButton = new System.Windows.Forms.ToolStripButton();
         this.CopyButton = new System.Windows.Forms.ToolStripButton();
         this.PrintA5Button = new System.Windows.Forms.ToolStripButton();
         this.PrintThermalButton = new System.Windows.Forms.ToolStripButton();
         this.DocPrintButton = new System.Windows.Forms.ToolStripButton();
         this.SmsButton = new System.Windows.Forms.ToolStripButton();
         this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.PassableButton = new System.Windows.Forms.ToolStripButton();
         this.CollectedButton = new System.Windows.Forms.ToolStripButton();
         this.DepositedButton = new System.Windows.Forms.ToolStripButton();
         this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.CheckPrintButton = new System.Windows.Forms.ToolStripButton();
         this.ExcelImportButton = new System.Windows.Forms.ToolStripButton();
         this.StatusStrip.SuspendLayout();
         this.FilterToolStrip.SuspendLayout();
         this.ToolStrip.SuspendLayout();
         this.SuspendLayout();

         this.ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IdColumn, this.CheckNoColumn, this.NameColumn, this.AccountNoColumn,
            this.RefNoColumn, this.AccDateColumn, this.AmountColumn, this.ChDateColumn,
            this.DetailsColumn, this.StatusColumn, this.BalanceColumn, this.DescriptionColumn,
            this.InfoColumn, this.FinanceRefColumn});
         this.ListView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ListView.FullRowSelect = true;
         this.ListView.GridLines = true;
         this.ListView.HideSelection = false;
         this.ListView.Location = new System.Drawing.Point(0, 94);
         this.ListView.Name = StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126198220);
         this.ListView.RightToLeftLayout = true;
         this.ListView.Size = new System.Drawing.Size(1362, 267);
         this.ListView.TabIndex = 7;
         this.ListView.UseCompatibleStateImageBehavior = false;
         this.ListView.View = System.Windows.Forms.View.Details;
         this.ListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
         this.ListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
         this.ListView.DoubleClick += new System.EventHandler(this.EditButton_Click);

         this.IdColumn.Text = StringTable2.StringTable.Lookup2(1038698295 ^ 1039096347);
         this.IdColumn.Width = 56;
         this.CheckNoColumn.Text = StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308707550);
         this.CheckNoColumn.Width = 76;
         this.NameColumn.Text = StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237670736);
         this.NameColumn.Width = 80;
         this.AccountNoColumn.Text = StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710430194);
         this.AccountNoColumn.Width = 79;
         this.RefNoColumn.Text = StringTable2.StringTable.Lookup2(-794325316 ^ -794441266);
         this.RefNoColumn.Width = 86;
         this.AccDateColumn.Text = StringTable2.StringTable.Lookup2(-1489958871 ^ -1489785513);
         this.AccDateColumn.Width = 83;
         this.AmountColumn.Text = StringTable2.StringTable.Lookup2(-247109128 ^ -246435574);
         this.AmountColumn.Width = 116;
         this.ChDateColumn.Text = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070839212);
         this.ChDateColumn.Width = 97;
         this.DetailsColumn.Text = StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -96728478);
         this.DetailsColumn.Width = 89;
         this.StatusColumn.Text = StringTable2.StringTable.Lookup2(-1612147698 ^ -1612038340);
         this.StatusColumn.Width = 87;
         this.BalanceColumn.Text = StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622614106);
         this.BalanceColumn.Width = 100;
         this.DescriptionColumn.Text = StringTable2.StringTable.Lookup2(-1078188147 ^ -1078030873);
         this.DescriptionColumn.Width = 200;
         this.InfoColumn.Text = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488443116);
         this.InfoColumn.Width = 100;
         this.FinanceRefColumn.Text = StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354411234);
         this.FinanceRefColumn.Width = 100;

         this.StatusStrip.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455774359), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CountCaptionLabel, this.CountLabel, this.StatusSeparatorLabel1,
            this.TotalLabel, this.StatusSeparatorLabel2, this.FilterInfoLabel});
         this.StatusStrip.Location = new System.Drawing.Point(0, 361);
         this.StatusStrip.Name = StringTable2.StringTable.Lookup2(545179590 ^ 545170432);
         this.StatusStrip.Size = new System.Drawing.Size(1362, 22);
         this.StatusStrip.TabIndex = 5;
         this.StatusStrip.Text = StringTable2.StringTable.Lookup2(~1660557078 ^ -1660581073);

         this.CountCaptionLabel.Name = StringTable2.StringTable.Lookup2(1442047641 ^ 1442020463);
         this.CountCaptionLabel.Size = new System.Drawing.Size(77, 17);
         this.CountCaptionLabel.Text = StringTable2.StringTable.Lookup2(-1834888706 ^ -1834358648);

         this.CountLabel.Name = StringTable2.StringTable.Lookup2(1642814435 ^ 1642840209);
         this.CountLabel.Size = new System.Drawing.Size(0, 17);

         this.StatusSeparatorLabel1.Name = StringTable2.StringTable.Lookup2(1365481352 ^ 1366005352);
         this.StatusSeparatorLabel1.Size = new System.Drawing.Size(12, 17);
         this.StatusSeparatorLabel1.Text = StringTable2.StringTable.Lookup2(-1612147698 ^ -1612067508);

         this.TotalLabel.Name = StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2081856852);
         this.TotalLabel.Size = new System.Drawing.Size(52, 17);
         this.TotalLabel.Text = StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -32646965);

         this.StatusSeparatorLabel2.Name = StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622239094);
         this.StatusSeparatorLabel2.Size = new System.Drawing.Size(12, 17);
         this.StatusSeparatorLabel2.Text = StringTable2.StringTable.Lookup2(~1937898827 ^ -1937810442);
         this.StatusSeparatorLabel2.Visible = false;

         this.FilterInfoLabel.Name = StringTable2.StringTable.Lookup2(691132387 ^ 690222813);
         this.FilterInfoLabel.Size = new System.Drawing.Size(24, 17);
         this.FilterInfoLabel.Text = StringTable2.StringTable.Lookup2(545179590 ^ 544007830);
         this.FilterInfoLabel.Visible = false;

         this.FilterToolStrip.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-1612147698 ^ -1612146842), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FilterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SearchLabel, this.SearchTextBox, this.SearchButton, this.SearchHintLabel,
            this.TypeLabel, this.TypeComboBox, this.StatusLabel, this.StatusComboBox,
            this.SourceAccountLabel, this.SourceAccountComboBox, this.StateFilterLabel,
            this.StateFilterComboBox, this.FromDateLabel, this.FromDatePicker,
            this.ToDateLabel, this.ToDatePicker, this.PeriodLabel, this.PeriodComboBox,
            this.RefreshButton, this.ToggleToolbarButton, this.AutoSizeColumnsButton});
         this.FilterToolStrip.Location = new System.Drawing.Point(0, 69);
         this.FilterToolStrip.Name = StringTable2.StringTable.Lookup2(2119356491 ^ 2119887563);
         this.FilterToolStrip.Size = new System.Drawing.Size(1362, 25);
         this.FilterToolStrip.TabIndex = 8;
         this.FilterToolStrip.Text = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -586004843);

         this.SearchLabel.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927179791), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.SearchLabel.Name = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491271664);
         this.SearchLabel.Size = new System.Drawing.Size(49, 22);
         this.SearchLabel.Text = StringTable2.StringTable.Lookup2(-2056243023 ^ -2056167361);

         this.SearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.SearchTextBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710557656), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.SearchTextBox.Name = StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414996360);
         this.SearchTextBox.Size = new System.Drawing.Size(100, 25);
         this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);

         this.SearchButton.Image = Resources.Search_16;
         this.SearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.SearchButton.Name = StringTable2.StringTable.Lookup2(2083407048 ^ 2082865960);
         this.SearchButton.Size = new System.Drawing.Size(65, 22);
         this.SearchButton.Text = StringTable2.StringTable.Lookup2(~1660557078 ^ -1660047557);
         this.SearchButton.Visible = false;
         this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);

         this.SearchHintLabel.Name = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148571057);
         this.SearchHintLabel.Size = new System.Drawing.Size(20, 22);
         this.SearchHintLabel.Text = StringTable2.StringTable.Lookup2(-1255741211 ^ -1255235351);
         this.SearchHintLabel.Visible = false;

         this.TypeLabel.Name = StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1711024570);
         this.TypeLabel.Size = new System.Drawing.Size(26, 22);
         this.TypeLabel.Text = StringTable2.StringTable.Lookup2(2083407048 ^ 2084423428);

         this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.TypeComboBox.DropDownWidth = 100;
         this.TypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
         this.TypeComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-1366920404 ^ -1366921148), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.TypeComboBox.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(-522773462 ^ -522327732),
            StringTable2.StringTable.Lookup2(-729601527 ^ -729568957),
            StringTable2.StringTable.Lookup2(-118033059 ^ -117699795)});
         this.TypeComboBox.Name = StringTable2.StringTable.Lookup2(712108258 ^ 712709732);
         this.TypeComboBox.Size = new System.Drawing.Size(80, 25);

         this.StatusLabel.Name = StringTable2.StringTable.Lookup2(1728190951 ^ 1728633965);
         this.StatusLabel.Size = new System.Drawing.Size(46, 22);
         this.StatusLabel.Text = StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573551751);

         this.StatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.StatusComboBox.DropDownWidth = 100;
         this.StatusComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
         this.StatusComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-1366920404 ^ -1366921148), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.StatusComboBox.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(~1736524703 ^ -1737209594),
            StringTable2.StringTable.Lookup2(~1937898827 ^ -1938489746),
            StringTable2.StringTable.Lookup2(2083407048 ^ 2082781222),
            StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125554096),
            StringTable2.StringTable.Lookup2(-1834888706 ^ -1834275608)});
         this.StatusComboBox.Name = StringTable2.StringTable.Lookup2(297763347 ^ 297106571);
         this.StatusComboBox.Size = new System.Drawing.Size(80, 25);

         this.SourceAccountLabel.Name = StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332003567);
         this.SourceAccountLabel.Size = new System.Drawing.Size(64, 22);
         this.SourceAccountLabel.Text = StringTable2.StringTable.Lookup2(357530169 ^ 356877545);

         this.SourceAccountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.SourceAccountComboBox.DropDownWidth = 150;
         this.SourceAccountComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
         this.SourceAccountComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149077807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.SourceAccountComboBox.Name = StringTable2.StringTable.Lookup2(867187413 ^ 867877937);
         this.SourceAccountComboBox.Size = new System.Drawing.Size(80, 25);

         this.StateFilterLabel.Name = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643756486);
         this.StateFilterLabel.Size = new System.Drawing.Size(20, 22);
         this.StateFilterLabel.Text = StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1566955783);

         this.StateFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.StateFilterComboBox.DropDownWidth = 100;
         this.StateFilterComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
         this.StateFilterComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-2056243023 ^ -2056242215), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.StateFilterComboBox.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(1642814435 ^ 1642725021),
            StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6043614)});
         this.StateFilterComboBox.Name = StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730643874);
         this.StateFilterComboBox.Size = new System.Drawing.Size(80, 25);

         this.FromDateLabel.Name = StringTable2.StringTable.Lookup2(1146942448 ^ 1146403814);
         this.FromDateLabel.Size = new System.Drawing.Size(44, 22);
         this.FromDateLabel.Text = StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415009030);

         this.FromDatePicker.BackColor = System.Drawing.SystemColors.Window;
         this.FromDatePicker.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.FromDatePicker.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
         this.FromDatePicker.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(~-426912845 ^ 426913572), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FromDatePicker.ForeColor = System.Drawing.SystemColors.WindowText;
         this.FromDatePicker.Name = StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506344610);
         this.FromDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.FromDatePicker.Size = new System.Drawing.Size(100, 22);
         this.FromDatePicker.UsePersianFormat = true;

         this.ToDateLabel.Name = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 938363653);
         this.ToDateLabel.Size = new System.Drawing.Size(44, 22);
         this.ToDateLabel.Text = StringTable2.StringTable.Lookup2(-575178223 ^ -574672243);

         this.ToDatePicker.BackColor = System.Drawing.SystemColors.Window;
         this.ToDatePicker.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.ToDatePicker.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
         this.ToDatePicker.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(930200866 ^ 930201162), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ToDatePicker.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ToDatePicker.Name = StringTable2.StringTable.Lookup2(421746434 ^ 422256580);
         this.ToDatePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.ToDatePicker.Size = new System.Drawing.Size(100, 22);
         this.ToDatePicker.UsePersianFormat = true;

         this.PeriodLabel.Name = StringTable2.StringTable.Lookup2(1655295272 ^ 1654752754);
         this.PeriodLabel.Size = new System.Drawing.Size(61, 22);
         this.PeriodLabel.Text = StringTable2.StringTable.Lookup2(1146942448 ^ 1146403596);

         this.PeriodComboBox.AutoSize = false;
         this.PeriodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.PeriodComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
         this.PeriodComboBox.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(-607325066 ^ -607324386), 9F);
         this.PeriodComboBox.Items.AddRange(new object[] {
            StringTable2.StringTable.Lookup2(1243677558 ^ 1244219992),
            StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -52160910),
            StringTable2.StringTable.Lookup2(722281374 + 97391484 ^ 819166792),
            StringTable2.StringTable.Lookup2(930200866 ^ 930739274),
            StringTable2.StringTable.Lookup2(-(1710557888) ^ -1711096772),
            StringTable2.StringTable.Lookup2(1038698295 ^ 1038159737),
            StringTable2.StringTable.Lookup2(491623126 - -305845115 ^ 796929763),
            StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664132260)});
         this.PeriodComboBox.Name = StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774233628);
         this.PeriodComboBox.Size = new System.Drawing.Size(77, 22);
         this.PeriodComboBox.SelectedIndexChanged += new System.EventHandler(this.PeriodComboBox_SelectedIndexChanged);

         this.RefreshButton.Image = Resources.Refresh_16;
         this.RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.RefreshButton.Name = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5431254);
         this.RefreshButton.Size = new System.Drawing.Size(91, 22);
         this.RefreshButton.Text = StringTable2.StringTable.Lookup2(-607325066 ^ -607859034);
         this.RefreshButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125714812);
         this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);

         this.ToggleToolbarButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
         this.ToggleToolbarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.ToggleToolbarButton.Image = Resources.up_1_16;
         this.ToggleToolbarButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.ToggleToolbarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.ToggleToolbarButton.Name = StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622795520);
         this.ToggleToolbarButton.Size = new System.Drawing.Size(23, 22);
         this.ToggleToolbarButton.Click += new System.EventHandler(this.ToggleToolbarButton_Click);

         this.AutoSizeColumnsButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
         this.AutoSizeColumnsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.AutoSizeColumnsButton.Image = Resources.Resize_16;
         this.AutoSizeColumnsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.AutoSizeColumnsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.AutoSizeColumnsButton.Name = StringTable2.StringTable.Lookup2(1585647607 ^ 1586181403);
         this.AutoSizeColumnsButton.Size = new System.Drawing.Size(23, 22);
         this.AutoSizeColumnsButton.Text = StringTable2.StringTable.Lookup2(-1489958871 ^ -1489423561);
         this.AutoSizeColumnsButton.Click += new System.EventHandler(this.AutoSizeColumnsButton_Click);

         this.ToolStrip.Font = new System.Drawing.Font(StringTable2.StringTable.Lookup2(1728190951 ^ 1728191119), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ToolStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
         this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddButton, this.EditButton, this.DeleteButton, this.CopyButton,
            this.PrintA5Button, this.PrintThermalButton, this.DocPrintButton, this.SmsButton,
            this.ToolStripSeparator1, this.PassableButton, this.CollectedButton,
            this.DepositedButton, this.ToolStripSeparator2, this.CheckPrintButton,
            this.ExcelImportButton});
         this.ToolStrip.Location = new System.Drawing.Point(0, 0);
         this.ToolStrip.Name = StringTable2.StringTable.Lookup2(-533453086 ^ -533426394);
         this.ToolStrip.Size = new System.Drawing.Size(1362, 69);
         this.ToolStrip.TabIndex = 6;
         this.ToolStrip.Text = StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309146660);

         this.AddButton.Image = Resources.FolderAdd_48;
         this.AddButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.AddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.AddButton.Name = StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149367729);
         this.AddButton.Size = new System.Drawing.Size(52, 66);
         this.AddButton.Text = StringTable2.StringTable.Lookup2(387941899 ^ 387479453);
         this.AddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.AddButton.ToolTipText = StringTable2.StringTable.Lookup2(228443958 ^ 227933836);
         this.AddButton.Click += new System.EventHandler(this.AddButton_Click);

         this.EditButton.Enabled = false;
         this.EditButton.Image = Resources.FolderEdit_48;
         this.EditButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.EditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.EditButton.Name = StringTable2.StringTable.Lookup2(~595789524 ^ -596328205);
         this.EditButton.Size = new System.Drawing.Size(52, 66);
         this.EditButton.Text = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643416766);
         this.EditButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.EditButton.ToolTipText = StringTable2.StringTable.Lookup2(2083407048 ^ 2082897610);
         this.EditButton.Click += new System.EventHandler(this.EditButton_Click);

         this.DeleteButton.Enabled = false;
         this.DeleteButton.Image = Resources.FolderDelete_48;
         this.DeleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.DeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.DeleteButton.Name = StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435179932);
         this.DeleteButton.Size = new System.Drawing.Size(52, 66);
         this.DeleteButton.Text = StringTable2.StringTable.Lookup2(380356943 ^ 380385533);
         this.DeleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.DeleteButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926649653);
         this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);

         this.CopyButton.Enabled = false;
         this.CopyButton.Image = Resources.FolderCopy_48;
         this.CopyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.CopyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.CopyButton.Name = StringTable2.StringTable.Lookup2(~1937898827 ^ -1938362708);
         this.CopyButton.Size = new System.Drawing.Size(62, 66);
         this.CopyButton.Text = StringTable2.StringTable.Lookup2(~1736524703 ^ -1737076702);
         this.CopyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.CopyButton.ToolTipText = StringTable2.StringTable.Lookup2(712108258 ^ 712574132);
         this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);

         this.PrintA5Button.Enabled = false;
         this.PrintA5Button.Image = Resources.FolderPrint_48;
         this.PrintA5Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.PrintA5Button.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.PrintA5Button.Name = StringTable2.StringTable.Lookup2(-118033059 ^ -117563891);
         this.PrintA5Button.Size = new System.Drawing.Size(52, 66);
         this.PrintA5Button.Text = StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309654172);
         this.PrintA5Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.PrintA5Button.ToolTipText = StringTable2.StringTable.Lookup2(1585647607 ^ 1586226289);
         this.PrintA5Button.Click += new System.EventHandler(this.PrintA5Button_Click);

         this.PrintThermalButton.Enabled = false;
         this.PrintThermalButton.Image = Resources.FolderFishPrint_48;
         this.PrintThermalButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.PrintThermalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.PrintThermalButton.Name = StringTable2.StringTable.Lookup2(387941899 ^ 387411369);
         this.PrintThermalButton.Size = new System.Drawing.Size(72, 66);
         this.PrintThermalButton.Text = StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -52120422);
         this.PrintThermalButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.PrintThermalButton.ToolTipText = StringTable2.StringTable.Lookup2(930200866 ^ 930698956);
         this.PrintThermalButton.Click += new System.EventHandler(this.PrintThermalButton_Click);

         this.DocPrintButton.Enabled = false;
         this.DocPrintButton.Image = Resources.FolderPrintGreen_48;
         this.DocPrintButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.DocPrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.DocPrintButton.Name = StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087927199);
         this.DocPrintButton.Size = new System.Drawing.Size(60, 66);
         this.DocPrintButton.Text = StringTable2.StringTable.Lookup2(561009114 ^ 560099726);
         this.DocPrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.DocPrintButton.ToolTipText = StringTable2.StringTable.Lookup2(-442908773 ^ -443925437);
         this.DocPrintButton.Click += new System.EventHandler(this.DocPrintButton_Click);

         this.SmsButton.Enabled = false;
         this.SmsButton.Image = Resources.FolderSMS_48;
         this.SmsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.SmsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.SmsButton.Name = StringTable2.StringTable.Lookup2(867187413 ^ 867794039);
         this.SmsButton.Size = new System.Drawing.Size(75, 66);
         this.SmsButton.Text = StringTable2.StringTable.Lookup2(742088190 ^ 742259894);
         this.SmsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.SmsButton.ToolTipText = StringTable2.StringTable.Lookup2(~595789524 ^ -596262943);
         this.SmsButton.Click += new System.EventHandler(this.SmsButton_Click);

         this.ToolStripSeparator1.Name = StringTable2.StringTable.Lookup2(-442908773 ^ -443422619);
         this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 69);

         this.PassableButton.Enabled = false;
         this.PassableButton.Image = Resources.FolderDown_48;
         this.PassableButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.PassableButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.PassableButton.Name = StringTable2.StringTable.Lookup2(~83055647 ^ -83605604);
         this.PassableButton.Size = new System.Drawing.Size(62, 66);
         this.PassableButton.Text = StringTable2.StringTable.Lookup2(~1736524703 ^ -1737211762);
         this.PassableButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.PassableButton.ToolTipText = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -586547231);
         this.PassableButton.Click += new System.EventHandler(this.PassableButton_Click);

         this.CollectedButton.Enabled = false;
         this.CollectedButton.Image = Resources.FolderUp_48;
         this.CollectedButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.CollectedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.CollectedButton.Name = StringTable2.StringTable.Lookup2(-607325066 ^ -606113682);
         this.CollectedButton.Size = new System.Drawing.Size(78, 66);
         this.CollectedButton.Text = StringTable2.StringTable.Lookup2(-607325066 ^ -607778442);
         this.CollectedButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.CollectedButton.ToolTipText = StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 31525466);
         this.CollectedButton.Click += new System.EventHandler(this.CollectedButton_Click);

         this.DepositedButton.Enabled = false;
         this.DepositedButton.Image = Resources.FolderCancel_48;
         this.DepositedButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.DepositedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.DepositedButton.Name = StringTable2.StringTable.Lookup2(~-634742482 ^ 633791159);
         this.DepositedButton.Size = new System.Drawing.Size(64, 66);
         this.DepositedButton.Text = StringTable2.StringTable.Lookup2(~-426912845 ^ 427348314);
         this.DepositedButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.DepositedButton.ToolTipText = StringTable2.StringTable.Lookup2(~1660557078 ^ -1659474819);
         this.DepositedButton.Click += new System.EventHandler(this.DepositedButton_Click);

         this.ToolStripSeparator2.Name = StringTable2.StringTable.Lookup2(1642814435 ^ 1642309613);
         this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 69);

         this.CheckPrintButton.Enabled = false;
         this.CheckPrintButton.Image = Resources.FolderPrintOrange_48;
         this.CheckPrintButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.CheckPrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.CheckPrintButton.Name = StringTable2.StringTable.Lookup2(889421835 ^ 890242225);
         this.CheckPrintButton.Size = new System.Drawing.Size(57, 66);
         this.CheckPrintButton.Text = StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710462832);
         this.CheckPrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.CheckPrintButton.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -486831586);
         this.CheckPrintButton.Click += new System.EventHandler(this.CheckPrintButton_Click);

         this.ExcelImportButton.Image = Resources.FolderExcel_48;
         this.ExcelImportButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.ExcelImportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.ExcelImportButton.Name = StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6609151);
         this.ExcelImportButton.Size = new System.Drawing.Size(77, 66);
         this.ExcelImportButton.Text = StringTable2.StringTable.Lookup2(561009114 ^ 561442756);
         this.ExcelImportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.ExcelImportButton.ToolTipText = StringTable2.StringTable.Lookup2(1883453594 ^ 1883988174);
         this.ExcelImportButton.Click += new System.EventHandler(this.ExcelImportButton_Click);

         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1362, 383);
         this.Controls.Add(this.ListView);
         this.Controls.Add(this.StatusStrip);
         this.Controls.Add(this.FilterToolStrip);
         this.Controls.Add(this.ToolStrip);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59479827))));
         this.KeyPreview = true;
         this.Name = StringTable2.StringTable.Lookup2(742088190 ^ 741933130);
         this.Text = StringTable2.StringTable.Lookup2(-826427665 ^ -826594433);
         this.Activated += new System.EventHandler(this.BuyCheckListForm_Activated);
         this.Load += new System.EventHandler(this.BuyCheckListForm_Load);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BuyCheckListForm_KeyDown);
         this.StatusStrip.ResumeLayout(false);
         this.StatusStrip.PerformLayout();
         this.FilterToolStrip.ResumeLayout(false);
         this.FilterToolStrip.PerformLayout();
         this.ToolStrip.ResumeLayout(false);
         this.ToolStrip.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// One source-account choice: the Account code used in the filter and its display name.
      /// </summary>
      private struct CheckFilterItem {
         public int Id;
         public string Title;

         /// <summary>
         /// The combo box shows each item's ToString, which returns the account name.
         /// </summary>
         public override string ToString() {
            return Title;
         }
      }
   }
}
