/*
 * Lists database records in a ListView and lets the user filter, search, sort, change, print,
 * message and import them. fillForm reads rows through one OleDb reader using the filter combos,
 * the date pickers and an optional finance filter in _sqlFind. It keeps every row in allItems and
 * the amount total in sum, so searchList can filter without going back to the database. Each row's
 * Tag joins its ID and a second value with '#', and every handler that acts on a row splits it and
 * parses index 0 as the ID. Load sets the filters before the first fill, which runs on Activated
 * and again after most actions; the shared MainConnection is opened and closed around each
 * database step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyAccPlusServer.Report;
using EasyAccPlusServer.Financial;
using EasyAccPlusServer.PrintCheck;
using EasyAccPlusServer.Properties;
using Database.Maintenance;
using PersianDateUtilities;
namespace EasyAccPlusServer.Evidence
{
	/// <summary>
	/// A WinForms list form built on LocalForm. Its handlers read the selected rows' Tag and the
	/// display text in columns 11 and 12 to decide which action to run, and they rebuild the list
	/// through fillForm afterwards.
	/// </summary>
	public class SellCheckListForm : ValdaLor.Forms.LocalForm
	{
		/// <summary>
		/// Access entry for this form, taken from the form's Name. The Add, Edit and Delete
		/// handlers ask it before changing anything.
		/// </summary>
		private ValdaLor.Classes.UserAccess UserAccess;
		/// <summary>
		/// Total of the amount column over every row read by the last fillForm. searchList shows it
		/// unchanged when the search box is empty, instead of adding the rows up again.
		/// </summary>
		private double sum;
		/// <summary>
		/// Finance record ID given to the constructor. Zero means no finance filter; any other
		/// value makes Load build _sqlFind and show the finance labels.
		/// </summary>
		private int _finId;
		private System.ComponentModel.IContainer components;
		private ColumnHeader columnHeader3;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel sslblCount;
		private ToolStripStatusLabel sslblV_Count;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ToolStripTextBox txtSearch;
		private ToolStrip toolStripFilter;
		private ToolStripLabel lblSearch;
		private ToolStripButton btnRefresh;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader1;
		private ToolStrip toolStrip;
		private ToolStripButton btnAdd;
		private ToolStripButton btnEdit;
		private ToolStripButton btnDelete;
		private ListView listView;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader13;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton btnSend;
		private ToolStripButton btnSendAccounting;
		private ToolStripButton btnCancel;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader9;
		private ToolStripLabel lblStart;
		private ToolStripLabel lblEnd;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private ToolStripComboBox cmbCheckStatus;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton btnBuyCheck;
		private ColumnHeader columnHeader12;
		private ToolStripLabel lblDateMode;
		private ToolStripComboBox cmbDateMode;
		private ColumnHeader columnHeader15;
		private ToolStripButton btnDocPrint;
		private ToolStripButton btnSellCheckPrint;
		private ValdaLor.ToolStripEasyDateTime dp_Start;
		private ValdaLor.ToolStripEasyDateTime dp_End;
		private ToolStripStatusLabel sslblSeparator;
		private ToolStripStatusLabel sslblV_Sum;
		private ToolStripButton btnSms;
		private ToolStripButton btnInvoicePrint;
		private ToolStripButton btnSearch;
		private ToolStripLabel sslblSearchCount;
		private ToolStripButton btnRightMenu;
		private ToolStripButton btnResizeList;
		private ToolStripLabel lblBuyOrSell;
		private ToolStripComboBox cmbBuyOrSell;
		private ToolStripLabel lblFinancial;
		private ToolStripComboBox cmbFinancial;
		private ToolStripLabel lblCheckStatus;
		private ToolStripStatusLabel sslbls;
		private ToolStripStatusLabel sslblV_Finance;
		private ColumnHeader columnHeader16;
		private ColumnHeader columnHeader14;
		private ToolStripButton btnCheckPrint;
		private ToolStripButton btnListViewExcel;
		private ToolStripButton btnCopy;
		/// <summary>
		/// Every row from the last fillForm, kept apart from listView.Items so searchList can
		/// rebuild the visible list from the full set each time the query changes.
		/// </summary>
		private List<ListViewItem> allItems = new List<ListViewItem>();
		/// <summary>
		/// Text passed on to Check.GetFinanceType and Check.GetFinanceName when Load builds the
		/// finance filter and its status label.
		/// </summary>
		private string _fs = "";
		/// <summary>
		/// Extra text spliced into the list command by fillForm. It stays empty unless Load set it
		/// for a nonzero _finId, so by default the list is not narrowed this way.
		/// </summary>
		private string _sqlFind = "";
		/// <summary>
		/// Messages built by the SMS handler for the selected rows. The handler clears the list at
		/// the start of each run, so one click's messages never carry over to the next.
		/// </summary>
		private List<SMSMessage> _smsContent = new List<SMSMessage>();

		/// <summary>
		/// fID and fs choose an optional finance filter that Load applies later; the constructor
		/// only stores them and adjusts which toolbar items are available.
		/// </summary>
		public SellCheckListForm (int fID, string fs)
		{
            InitializeComponent();
			// Runs after InitializeComponent because base.Name is assigned there; reading the
			// access entry earlier would use the Name the form had before that assignment.
			this.UserAccess = ValdaLor.Classes.UserAccess.GetFromTag(base.Name);
			this._finId = fID;
			this._fs = fs;
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            // A ToolbarImageSize of 1 makes ControlTools change the images of the main toolbar;
            // any other value keeps the 48-pixel images set in InitializeComponent.
            if (ValdaLor.Code.Utils.DisplayData.ToolbarImageSize == 1)
            {
                ValdaLor.Classes.ControlTools.SetToolStripImage(this.toolStrip);
            }
            // The list is passed by reference so the helper can adjust the control in place before
            // any rows are added.
            ValdaLor.Code.Utils.EditListViewCurrency(ref this.listView);
            // In the Check software mode the invoice print button is hidden and column index 15
            // (columnHeader16) is removed. That leaves 15 columns, so fillForm allocates
            // 15-element arrays, and its write to array[15] is guarded by the same software check
            // so it never runs.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check)
            {
                this.btnInvoicePrint.Visible = false;
                this.listView.Columns.RemoveAt(15);
            }
			// Without View rights on the access entry named by this lookup, the check print button
			// is both disabled and hidden. KeyDown tests Visible as well as Enabled before Ctrl+H
			// calls its handler.
			if (!ValdaLor.Classes.UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(357530169 ^ 357377149)).HasAccess(ValdaLor.Classes.AccessRules.View, false))
			{
				this.btnCheckPrint.Enabled = (this.btnCheckPrint.Visible = false);
			}
            // Same test on a second access entry; without View rights the buy-check button is
            // disabled and hidden for the life of the form.
            if (!ValdaLor.Classes.UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -98204106)).HasAccess(ValdaLor.Classes.AccessRules.View, false))
			{
				this.btnBuyCheck.Enabled = (this.btnBuyCheck.Visible = false);
			}
		}

		/// <summary>
		/// Runs before the first Activated, so every filter below is in place when Activated
		/// triggers the first fillForm.
		/// </summary>
		private void SellCheckListForm_Load (object sender, EventArgs e)
		{
			// Setting SelectedIndex raises SelectedIndexChanged; for cmbDateMode index 0 the
			// handler returns without touching the pickers, so the defaults below are kept.
			this.cmbCheckStatus.SelectedIndex = 0;
			this.cmbFinancial.SelectedIndex = 0;
			this.cmbBuyOrSell.SelectedIndex = 0;
			this.cmbDateMode.SelectedIndex = 0;
			// Default window is one week back to six months ahead; for example, on 10 March it
			// covers 3 March to 10 September.
			this.dp_Start.Value = new DateTime?(DateTime.Today.AddDays(-7.0));
			this.dp_End.Value = new DateTime?(DateTime.Today.AddMonths(6));
			// A DateLanguage of 1 switches both pickers off the Persian format set in
			// InitializeComponent.
			if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
			{
				this.dp_Start.UsePersianFormat = false;
				this.dp_End.UsePersianFormat = false;
			}
			// Finance mode: the list is narrowed to the records of one finance item, and the
			// actions that add rows are turned off.
			if (this._finId != 0)
			{
				// Index 7 is the last of the eight date modes. Its SelectedIndexChanged handler
				// replaces both picker values with the dates SetDates returns for that index,
				// overriding the defaults set just above.
				this.cmbDateMode.SelectedIndex = 7;
				SellCheckListForm sellCheckListForm = this;
				// The filter is assembled as looked-up text, the numeric finance type from _fs,
				// more looked-up text, then _finId, and is spliced into fillForm's command text.
				string str = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1597183613);
				int financeType = ValdaLor.Classes.Check.GetFinanceType(this._fs);
				sellCheckListForm._sqlFind = str + financeType.ToString() + StringTable2.StringTable.Lookup2(348852848 ^ 348940482) + this._finId.ToString();
				// Both finance status labels start hidden in InitializeComponent and are only
				// shown here, alongside text naming the finance item and its ID.
				this.sslbls.Visible = (this.sslblV_Finance.Visible = true);
				this.sslblV_Finance.Text = StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150276205) + ValdaLor.Classes.Check.GetFinanceName(this._fs) + StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784410431) + this._finId.ToString();
				// Adding rows and the Excel import are disabled while the list is tied to one
				// finance item.
				this.btnAdd.Enabled = (this.btnListViewExcel.Enabled = false);
			}
		}

		/// <summary>
		/// Reloads the whole list from the database using the current combo, picker and _sqlFind
		/// state, then recomputes sum, the count, the button states, search visibility and column
		/// widths.
		/// </summary>
		private void fillForm ()
		{
			// The list is hidden while rows are cleared and re-added and shown again at the end,
			// so it is not redrawn after every row.
			this.listView.Visible = false;
			DateTime? start = this.dp_Start.Value;
			DateTime? end = this.dp_End.Value;
			// Both the visible items and allItems are cleared so the rows read below become the
			// only source for searchList.
			this.listView.Items.Clear();
			this.allItems.Clear();
			string str = "";
			// cmbFinancial index 0 adds no filter; indexes 1 to 4 each choose one looked-up text
			// for the command. Index 1 is set here, and the else-if chain below only matches 2 to
			// 4, so it leaves index 1's value in place.
			if (this.cmbFinancial.SelectedIndex == 1)
			{
				str = StringTable2.StringTable.Lookup2(-1116577348 ^ -1116170620);
			}
			if (this.cmbFinancial.SelectedIndex == 2)
			{
				str = StringTable2.StringTable.Lookup2(-1532040164 ^ -1532748938);
			}
			else if (this.cmbFinancial.SelectedIndex == 3)
			{
				str = StringTable2.StringTable.Lookup2(-1834888706 ^ -1834277278);
			}
			else if (this.cmbFinancial.SelectedIndex == 4)
			{
				str = StringTable2.StringTable.Lookup2(244919069 ^ 244571347);
			}
			string str2 = "";
			// cmbBuyOrSell index 0 adds nothing; indexes 1 and 2 each add their own looked-up
			// text.
			if (this.cmbBuyOrSell.SelectedIndex == 1)
			{
				str2 = StringTable2.StringTable.Lookup2(-1457249936 ^ -1456547472);
			}
			if (this.cmbBuyOrSell.SelectedIndex == 2)
			{
				str2 = StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332004001);
			}
			// Selects which date column GetDateCmd applies the start and end pickers to: one text
			// for cmbCheckStatus index 0 and another for index 1.
			string str3 = StringTable2.StringTable.Lookup2(1442047641 ^ 1442081371);
			if (this.cmbCheckStatus.SelectedIndex == 1)
			{
				str3 = StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186619077);
			}
			// Reset before the loop because sum is a running total over the rows read below.
			this.sum = 0.0;
			ValdaLor.Code.Utils.OpenConnection();
			// The command text is a looked-up head, the financial and buy/sell pieces, _sqlFind,
			// then a looked-up tail; GetDateCmd also receives the date column and both picker
			// values.
			OleDbDataReader oleDbDataReader = ValdaLor.Code.Utils.GetDateCmd(StringTable2.StringTable.Lookup2(1655295272 ^ 1656383730) + str + str2 + this._sqlFind + StringTable2.StringTable.Lookup2(1249911370 ^ 1251183134), str3, start, end).ExecuteReader();
			while (oleDbDataReader.Read())
			{
				// Sized from the current column count (16, or 15 in Check mode), so each slot
				// lines up with a column and the ListViewItem below gets one subitem per column.
				string[] array = new string[this.listView.Columns.Count];
				array[0] = oleDbDataReader[StringTable2.StringTable.Lookup2(-1366920404 ^ -1367219230)].ToString();
				array[1] = oleDbDataReader[StringTable2.StringTable.Lookup2(1728190951 ^ 1728416015)].ToString();
				array[2] = oleDbDataReader[StringTable2.StringTable.Lookup2(1655295272 ^ 1655375812)].ToString();
				array[3] = oleDbDataReader[StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491533372)].ToString();
				array[4] = oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567235115)].ToString();
				// The stored value is converted to text and parsed back into a DateTime before
				// PersianDateHelper formats it for display.
				array[5] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(-1489958871 ^ -1489599253)].ToString()));
				// The amount is parsed as a double and shown through ToNumberStringList;
				// searchList later parses this column-6 text back to total the filtered rows.
				array[6] = ValdaLor.Code.Utils.ToNumberStringList(double.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(~-426912845 ^ 427139220)].ToString()), true);
				array[7] = oleDbDataReader[StringTable2.StringTable.Lookup2(-1432625342 ^ -1432596920)].ToString();
				array[8] = oleDbDataReader[StringTable2.StringTable.Lookup2(1814884123 ^ 1814789691)].ToString();
				array[9] = oleDbDataReader[StringTable2.StringTable.Lookup2(348852848 ^ 348682478)].ToString();
				// Column 10 is only filled when its value is not empty, so DateTime.Parse never
				// receives an empty string; otherwise array[10] stays null.
				if (oleDbDataReader[StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558465347)].ToString() != "")
				{
					array[10] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(-1432625342 ^ -1432595942)].ToString()));
				}
				array[11] = oleDbDataReader[StringTable2.StringTable.Lookup2(1243677558 ^ 1244040710)].ToString();
				array[12] = oleDbDataReader[StringTable2.StringTable.Lookup2(244919069 ^ 245278701)].ToString();
				// The raw value in column 12 is matched against four looked-up values and replaced
				// with a display text; a value that matches none is shown as read. All later
				// handlers compare SubItems[12] against these display texts, not the raw values.
				if (array[12] == StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237010614))
				{
					array[12] = StringTable2.StringTable.Lookup2(-1489958871 ^ -1489242893);
				}
				else if (array[12] == StringTable2.StringTable.Lookup2(-1457249936 ^ -1457242844))
				{
					array[12] = StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774335322);
				}
				else if (array[12] == StringTable2.StringTable.Lookup2(-1199303703 ^ -1199304827))
				{
					array[12] = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070046828);
				}
				else if (array[12] == StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588976424))
				{
					array[12] = StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -185787531);
				}
				array[13] = oleDbDataReader[StringTable2.StringTable.Lookup2(1334450061 ^ 1334675127)].ToString();
				// Newlines are replaced with a looked-up text so the value stays on one line in
				// its cell.
				array[14] = oleDbDataReader[StringTable2.StringTable.Lookup2(348852848 ^ 348954490)].ToString().Replace(Environment.NewLine, StringTable2.StringTable.Lookup2(-1612147698 ^ -1612137388));
				// Column 15 exists only outside Check mode, and it is filled only when the read
				// value differs from a looked-up one. The cell then joins the finance name for
				// that value, a separator and a second column.
				if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Check && oleDbDataReader[StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1800759818)].ToString() != StringTable2.StringTable.Lookup2(-1116577348 ^ -1116576160))
				{
					array[15] = ValdaLor.Classes.Check.GetFinanceName(oleDbDataReader[StringTable2.StringTable.Lookup2(-1489958871 ^ -1489252353)].ToString()) + StringTable2.StringTable.Lookup2(1655295272 ^ 1656479442) + oleDbDataReader[StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353504204)].ToString();
				}
				ListViewItem item = new ListViewItem(array);
				// The row key is the ID, '#', then a second value. Handlers split on '#' and parse
				// part 0 as the ID, and also call int.Parse on part 1, so that part has to hold an
				// integer as well.
				item.Tag = oleDbDataReader[StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982487282)].ToString() + "#" + oleDbDataReader[StringTable2.StringTable.Lookup2(-1761139742 ^ -1761169560)].ToString();
				// Three of the column 12 display texts give the row a light green, pink or light
				// gray background; any other status keeps the default colour.
				if (array[12] == StringTable2.StringTable.Lookup2(930200866 ^ 930824652))
				{
					item.BackColor = Color.LightGreen;
				}
				else if (array[12] == StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414915646))
				{
					item.BackColor = Color.Pink;
				}
				else if (array[12] == StringTable2.StringTable.Lookup2(1814884123 ^ 1814434317))
				{
					item.BackColor = Color.LightGray;
				}
				// The same ListViewItem object goes into both collections, so searchList re-adds
				// these exact instances rather than copies.
				this.allItems.Add(item);
				this.listView.Items.Add(item);
				// The total is taken from a reader column parsed as a double; a value that cannot
				// be parsed throws and stops the load.
				this.sum += double.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7015439)].ToString());
			}
			// The reader is closed before the shared connection so the connection is free for the
			// next handler.
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			// The total label is looked-up text, the formatted sum, more looked-up text, then the
			// currency name.
			this.sslblV_Sum.Text = StringTable2.StringTable.Lookup2(~1950041113 ^ -1948791096) + ValdaLor.Code.Utils.ToNumberStringList(this.sum, true) + StringTable2.StringTable.Lookup2(~-426912845 ^ 426902550) + CurrencyLabel.Currency;
			this.sslblV_Count.Text = this.listView.Items.Count.ToString();
			// Clearing the items also clears the selection, so every row action is disabled until
			// listView_SelectedIndexChanged turns them back on.
			this.btnDelete.Enabled = (this.btnEdit.Enabled = (this.btnCopy.Enabled = (this.btnSendAccounting.Enabled = (this.btnSend.Enabled = (this.btnCancel.Enabled = (this.btnCheckPrint.Enabled = (this.btnBuyCheck.Enabled = (this.btnDocPrint.Enabled = (this.btnSellCheckPrint.Enabled = (this.btnInvoicePrint.Enabled = (this.btnSms.Enabled = false)))))))))));
			this.listView.Visible = true;
			// With a positive SearchCount and more rows than it, typing no longer filters live and
			// the Search button appears instead. For example, a SearchCount of 500 and 800 rows
			// shows the button; with 300 rows it stays hidden.
			if (ValdaLor.Code.Utils.DisplayData.SearchCount > 0 && this.allItems.Count > ValdaLor.Code.Utils.DisplayData.SearchCount)
			{
				this.btnSearch.Visible = (this.sslblSearchCount.Visible = true);
			}
			else
			{
				this.btnSearch.Visible = (this.sslblSearchCount.Visible = false);
			}
			// A non-empty query survives the reload: the new rows are filtered by it at once, and
			// the total and count labels show the filtered figures.
			if (!string.IsNullOrEmpty(this.txtSearch.Text))
			{
				this.searchList();
			}
			// An AutoSizeList of 2 keeps the designer widths; any other value fits the columns to
			// the new content.
			if (ValdaLor.Code.Utils.DisplayData.AutoSizeList != 2)
			{
				ControlTools.ListAutoSizeColumns(this.listView);
			}
		}

		/// <summary>
		/// Keeps the toolbar in step with the selection. Most actions need one or more selected
		/// rows; the buy-check action needs a first row in a particular state.
		/// </summary>
		private void listView_SelectedIndexChanged (object sender, EventArgs e)
		{
			if (this.listView.SelectedItems.Count > 0)
			{
				// Selecting any row enables every row action except buy-check, including check
				// print even when the constructor hid that button.
				this.btnDelete.Enabled = (this.btnEdit.Enabled = (this.btnCopy.Enabled = (this.btnSendAccounting.Enabled = (this.btnSend.Enabled = (this.btnCancel.Enabled = (this.btnCheckPrint.Enabled = (this.btnDocPrint.Enabled = (this.btnSellCheckPrint.Enabled = (this.btnInvoicePrint.Enabled = (this.btnSms.Enabled = true))))))))));
				// Buy-check is enabled only when the first selected row has an empty column 11 and
				// its column 12 display text equals one looked-up value.
				if (this.listView.SelectedItems[0].SubItems[11].Text == "" && this.listView.SelectedItems[0].SubItems[12].Text == StringTable2.StringTable.Lookup2(1038698295 ^ 1038334957))
				{
					this.btnBuyCheck.Enabled = true;
					return;
				}
			}
			else
			{
				// With nothing selected, every row action is disabled, including buy-check.
				this.btnDelete.Enabled = (this.btnEdit.Enabled = (this.btnCopy.Enabled = (this.btnSendAccounting.Enabled = (this.btnSend.Enabled = (this.btnCancel.Enabled = (this.btnCheckPrint.Enabled = (this.btnBuyCheck.Enabled = (this.btnDocPrint.Enabled = (this.btnSellCheckPrint.Enabled = (this.btnInvoicePrint.Enabled = (this.btnSms.Enabled = false)))))))))));
			}
		}

		/// <summary>
		/// The comparer is created on the first header click and reused afterwards; UpdateComparer
		/// receives each later column so the comparer can change the key or the direction before
		/// Sort runs.
		/// </summary>
		private void listView_ColumnClick (object sender, ColumnClickEventArgs e)
		{
			if (this.listView.ListViewItemSorter == null)
			{
				this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
			}
			else
			{
				((ListViewItemComparer)this.listView.ListViewItemSorter).UpdateComparer(e.Column);
			}
			this.listView.Sort();
		}

		/// <summary>
		/// Filters live only while the row count is within SearchCount (or SearchCount is 0); above
		/// that, filtering waits for btnSearch.
		/// </summary>
		private void toolStripTextBox1_TextChanged (object sender, EventArgs e)
		{
			if (ValdaLor.Code.Utils.DisplayData.SearchCount > 0 && this.allItems.Count > ValdaLor.Code.Utils.DisplayData.SearchCount)
			{
				return;
			}
			this.searchList();
		}

		/// <summary>
		/// Rebuilds the visible list from allItems for the current query and updates the total and
		/// count labels to match what is shown.
		/// </summary>
		private void searchList ()
		{
			double num = 0.0;
			double num2 = 0.0;
			this.listView.Items.Clear();
			// The query and every cell are passed through NormalizePersianLetters, so text written
			// with a different form of the same letter still matches.
			string text = PersianDateHelper.NormalizePersianLetters(this.txtSearch.Text);
			if (string.IsNullOrEmpty(text))
			{
				// An empty query restores every row and reuses the stored sum instead of adding
				// the rows up again.
				this.listView.Items.AddRange(this.allItems.ToArray());
				num = this.sum;
			}
			else
			{
				// Each row is tested cell by cell and added at its first matching cell. The break
				// stops it from being added or counted twice; for example, a query "12" matching
				// both column 0 "123" and column 9 "812" adds the row once.
				foreach (ListViewItem listViewItem in this.allItems)
				{
					for (int i = 0; i < listViewItem.SubItems.Count; i++)
					{
						if (PersianDateHelper.NormalizePersianLetters(listViewItem.SubItems[i].Text).Contains(text))
						{
							this.listView.Items.Add(listViewItem);
							// The filtered total is rebuilt from column 6's displayed text. A row
							// whose text does not parse is still listed but adds nothing to the
							// total.
							if (!double.TryParse(listViewItem.SubItems[6].Text, out num2))
							{
								break;
							}
							num += num2;
							break;
						}
					}
				}
			}
			// Same label layout as fillForm, but showing the total of the rows that matched.
			this.sslblV_Sum.Text = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1108482103) + ValdaLor.Code.Utils.ToNumberStringList(num, true) + StringTable2.StringTable.Lookup2(-1366920404 ^ -1366926474) + CurrencyLabel.Currency;
			this.sslblV_Count.Text = this.listView.Items.Count.ToString();
			// Items.Clear dropped the selection, so the row actions are turned off to match.
			this.btnDelete.Enabled = (this.btnEdit.Enabled = (this.btnCopy.Enabled = (this.btnSendAccounting.Enabled = (this.btnSend.Enabled = (this.btnCancel.Enabled = (this.btnCheckPrint.Enabled = (this.btnBuyCheck.Enabled = (this.btnDocPrint.Enabled = (this.btnSellCheckPrint.Enabled = (this.btnInvoicePrint.Enabled = (this.btnSms.Enabled = false)))))))))));
		}

		/// <summary>
		/// fillForm runs first, so a query still in the box filters the new rows. Clearing the box
		/// then raises TextChanged, which restores every row when the list is within SearchCount.
		/// </summary>
		private void btnRefresh_Click (object sender, EventArgs e)
		{
			this.fillForm();
			this.txtSearch.Text = "";
		}

		/// <summary>
		/// Opens the add dialog for a new record; nothing happens when HasAccess reports no Add
		/// right.
		/// </summary>
		private void btnAdd_Click (object sender, EventArgs e)
		{
			if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Add, true))
			{
				return;
			}
			// ID 0 together with a looked-up mode text opens the dialog without an existing
			// record.
			new SellCheckAddForm(0, StringTable2.StringTable.Lookup2(9031849 ^ 8474661)).ShowDialog();
			// The list is reloaded whatever the dialog returns.
			this.fillForm();
		}

		/// <summary>
		/// Also wired to listView.DoubleClick, so it can run while btnEdit is disabled. It reads
		/// SelectedItems[0] and so needs at least one selected row.
		/// </summary>
		private void btnEdit_Click (object sender, EventArgs e)
		{
			if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Edit, true))
			{
				return;
			}
			// Rows whose column 12 shows this looked-up status cannot be edited; a message is
			// shown and the dialog is not opened.
			if (this.listView.SelectedItems[0].SubItems[12].Text == StringTable2.StringTable.Lookup2(-1366920404 ^ -1366519870))
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-664621423 ^ -663626807), StringTable2.StringTable.Lookup2(~1736524703 ^ -1737063048), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			// Only part 0 of the Tag, the ID, is passed on; part 1 is parsed and its value
			// dropped.
			string[] array = this.listView.SelectedItems[0].Tag.ToString().Split(new char[]
			{
				'#'
			});
			int iD = int.Parse(array[0]);
			int.Parse(array[1]);
			// The list is reloaded only when the dialog closes with OK.
			if (new SellCheckAddForm(iD, StringTable2.StringTable.Lookup2(-1432625342 ^ -1433160568)).ShowDialog() == DialogResult.OK)
			{
				this.fillForm();
			}
		}

		/// <summary>
		/// Deletes every selected row after confirmation, then shows at most one notice about rows
		/// in a particular state.
		/// </summary>
		private void btnDelete_Click (object sender, EventArgs e)
		{
			if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Delete, true))
			{
				return;
			}
			// Nothing is deleted unless the user answers Yes.
			if (MessageBoxFa.Show(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1673495289), StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1849882553), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
			{
				ValdaLor.Code.Utils.OpenConnection();
				bool flag = false;
				// The list is not rebuilt until after the loop, so SelectedItems keeps the same
				// rows and indexes while the commands run.
				for (int i = 0; i < this.listView.SelectedItems.Count; i++)
				{
					string[] array = this.listView.SelectedItems[i].Tag.ToString().Split(new char[]
					{
						'#'
					});
					int iD = int.Parse(array[0]);
					int.Parse(array[1]);
					// One command per row, built from looked-up text followed by the row's ID.
					DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(387309567 << 6 ^ -983279792) + iD.ToString());
					// The flag is raised when column 11 differs from a looked-up value and column
					// 12 shows a particular status. The row is deleted either way; the flag only
					// drives the notice.
					if (this.listView.SelectedItems[i].SubItems[11].Text != StringTable2.StringTable.Lookup2(-1432625342 ^ -1433329358) && this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926533513))
					{
						flag = true;
					}
				}
				DatabaseHelper.MainConnection.Close();
				// The notice is shown once after the loop, however many rows raised the flag.
				if (flag)
				{
					MessageBoxFa.Show(StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 798691457), StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372024978), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				}
				this.fillForm();
			}
		}

		/// <summary>
		/// Applies a status change to every selected row. Each row's new value depends on its
		/// current column 12 text, and up to two notices follow.
		/// </summary>
		private void btnSend_Click (object sender, EventArgs e)
		{
			if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Edit, true))
			{
				return;
			}
			ValdaLor.Code.Utils.OpenConnection();
			bool flag = false;
			bool flag2 = false;
			for (int i = 0; i < this.listView.SelectedItems.Count; i++)
			{
				string[] array = this.listView.SelectedItems[i].Tag.ToString().Split(new char[]
				{
					'#'
				});
				int iD = int.Parse(array[0]);
				int.Parse(array[1]);
				string str = "";
				// Four display texts each map to one looked-up value. A status that matches none
				// leaves str empty, and the command below still runs with that empty piece.
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -58848609))
				{
					str = StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97063972);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-1532040164 ^ -1532751630))
				{
					str = StringTable2.StringTable.Lookup2(930200866 ^ 930197270);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588378272))
				{
					str = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070448448);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1934747979))
				{
					str = StringTable2.StringTable.Lookup2(~-634742482 ^ 634747525);
				}
				// The command text is a looked-up head, the mapped value, a looked-up middle, then
				// the row's ID.
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(1365481352 ^ 1366310776) + str + StringTable2.StringTable.Lookup2(357530169 ^ 358404989) + iD.ToString());
				// Only rows whose column 11 differs from a looked-up value are checked for
				// notices: one status raises the first flag, three other statuses raise the
				// second.
				if (this.listView.SelectedItems[i].SubItems[11].Text != StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332003467))
				{
					if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-522773462 ^ -522329916))
					{
						flag = true;
					}
					if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819055552))
					{
						flag2 = true;
					}
					if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-1455774207 ^ -1456448767))
					{
						flag2 = true;
					}
					if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2081289634))
					{
						flag2 = true;
					}
				}
			}
			DatabaseHelper.MainConnection.Close();
			// Each flag shows its own notice once after the loop, so both may appear one after the
			// other.
			if (flag)
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(~-426912845 ^ 425810588), StringTable2.StringTable.Lookup2(-575178223 ^ -574668023), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
			}
			if (flag2)
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(1585647607 ^ 1586526735), StringTable2.StringTable.Lookup2(1073497069 ^ 1072986869), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
			}
			this.fillForm();
		}

		/// <summary>
		/// Same loop as btnSend_Click with its own status mapping and command text, and a single
		/// notice flag.
		/// </summary>
		private void btnSendAccounting_Click (object sender, EventArgs e)
		{
			if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Edit, true))
			{
				return;
			}
			ValdaLor.Code.Utils.OpenConnection();
			bool flag = false;
			for (int i = 0; i < this.listView.SelectedItems.Count; i++)
			{
				string[] array = this.listView.SelectedItems[i].Tag.ToString().Split(new char[]
				{
					'#'
				});
				int iD = int.Parse(array[0]);
				int.Parse(array[1]);
				string str = "";
				// Maps the current display status to the value spliced into the command; no match
				// leaves it empty.
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(1926490467 ^ 1926829497))
				{
					str = StringTable2.StringTable.Lookup2(545179590 ^ 545184682);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(~-426912845 ^ 427348130))
				{
					str = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672980055);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(297763347 ^ 297107219))
				{
					str = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070447968);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-1761139742 ^ -1760698636))
				{
					str = StringTable2.StringTable.Lookup2(-671886171 ^ -671889207);
				}
				// Runs once per selected row, with the row's ID at the end of the command text.
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 818454506) + str + StringTable2.StringTable.Lookup2(1926490467 ^ 1925201959) + iD.ToString());
				// The notice flag needs both a column 11 value different from a looked-up one and
				// one particular column 12 status.
				if (this.listView.SelectedItems[i].SubItems[11].Text != StringTable2.StringTable.Lookup2(-1078188147 ^ -1078535683) && this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -785188843))
				{
					flag = true;
				}
			}
			DatabaseHelper.MainConnection.Close();
			if (flag)
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-1432625342 ^ -1433884270), StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 14969819), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
			}
			this.fillForm();
		}

		/// <summary>
		/// Same per-row pattern as the other status actions, with its own mapping from the current
		/// status to the value written.
		/// </summary>
		private void btnCancel_Click (object sender, EventArgs e)
		{
			if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Edit, true))
			{
				return;
			}
			ValdaLor.Code.Utils.OpenConnection();
			bool flag = false;
			for (int i = 0; i < this.listView.SelectedItems.Count; i++)
			{
				string[] array = this.listView.SelectedItems[i].Tag.ToString().Split(new char[]
				{
					'#'
				});
				int iD = int.Parse(array[0]);
				int.Parse(array[1]);
				string str = "";
				// Four current statuses map to looked-up values; any other leaves the inserted
				// piece empty.
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(1814884123 ^ 1814434753))
				{
					str = StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065559125);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567059429))
				{
					str = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937828343);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-2010080951 ^ -2009439159))
				{
					str = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664676284);
				}
				if (this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-533453086 ^ -532751372))
				{
					str = StringTable2.StringTable.Lookup2(-1078188147 ^ -1078184519);
				}
				// Built from a looked-up head, the mapped value, a looked-up middle and the row's
				// ID.
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-533453086 ^ -534278638) + str + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -434881276) + iD.ToString());
				// Raises the notice flag only when column 11 differs from a looked-up value and
				// column 12 shows one particular status.
				if (this.listView.SelectedItems[i].SubItems[11].Text != StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1732021631) && this.listView.SelectedItems[i].SubItems[12].Text == StringTable2.StringTable.Lookup2(-1170450040 ^ -1170823834))
				{
					flag = true;
				}
			}
			DatabaseHelper.MainConnection.Close();
			if (flag)
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1642073040), StringTable2.StringTable.Lookup2(-794325316 ^ -793790556), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
			}
			this.fillForm();
		}

		/// <summary>
		/// Buy-check action, reached from btnBuyCheck and Ctrl+T. It needs Edit rights on this form
		/// and Add rights on a second access entry.
		/// </summary>
		private void toolStripButton2_Click (object sender, EventArgs e)
		{
			if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Edit, true))
			{
				return;
			}
			// The second check uses the access entry named by this lookup, so a user with Edit
			// rights here can still be stopped.
			if (!ValdaLor.Classes.UserAccess.GetFromTag(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 938832577)).HasAccess(ValdaLor.Classes.AccessRules.Add, true))
			{
				return;
			}
			string[] array = this.listView.SelectedItems[0].Tag.ToString().Split(new char[]
			{
				'#'
			});
			int iD = int.Parse(array[0]);
			int.Parse(array[1]);
			// Opens the buy-check dialog for the first selected row's ID and reloads the list only
			// on OK.
			if (new BuyCheckAddForm(iD, StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2081707546)).ShowDialog() == DialogResult.OK)
			{
				this.fillForm();
			}
		}

		/// <summary>
		/// Index 0 leaves the pickers as they are. Any other index starts both dates at today and
		/// lets SetDates move them for that mode before they are written back.
		/// </summary>
		private void cmbSearchDate_SelectedIndexChanged (object sender, EventArgs e)
		{
			if (this.cmbDateMode.SelectedIndex > 0)
			{
				DateTime? start = new DateTime?(DateTime.Today);
				DateTime? end = new DateTime?(DateTime.Today);
				ValdaLor.Code.Utils.SetDates(this.cmbDateMode.SelectedIndex, ref start, ref end);
				this.dp_Start.Value = start;
				this.dp_End.Value = end;
			}
		}

		/// <summary>
		/// Prints the first selected row's ID in A5 layout; FinancialPrintForm receives the ID with
		/// the print type and finance type.
		/// </summary>
		private void btnDocPrint_Click (object sender, EventArgs e)
		{
			new FinancialPrintForm(int.Parse(this.listView.SelectedItems[0].Tag.ToString().Split(new char[]
			{
				'#'
			})[0]), PrintTypes.A5, FinanceTypes.SellCheck).ShowDialog();
		}

		/// <summary>
		/// Same as the A5 print but with the thermal layout.
		/// </summary>
		private void btnSellCheckPrint_Click (object sender, EventArgs e)
		{
			new FinancialPrintForm(int.Parse(this.listView.SelectedItems[0].Tag.ToString().Split(new char[]
			{
				'#'
			})[0]), PrintTypes.Thermal, FinanceTypes.SellCheck).ShowDialog();
		}

		/// <summary>
		/// Keyboard shortcuts; KeyPreview is on, so the form sees keys before the focused control.
		/// </summary>
		private void SellCheckListForm_KeyDown (object sender, KeyEventArgs e)
		{
			// F5 clears the query before reloading, so fillForm has no query to apply and all rows
			// are shown.
			if (e.KeyCode == Keys.F5)
			{
				this.txtSearch.Text = "";
				this.fillForm();
			}
			else if (e.Control && e.KeyCode == Keys.N)
			{
				this.btnAdd_Click(sender, e);
			}
            else if (e.Control && e.KeyCode == Keys.X)
            {
                this.btnListViewExcel_Click(sender, e);
            }
			else if (e.Control && e.KeyCode == Keys.F)
			{
				this.txtSearch.Focus();
			}
			// The shortcuts below need a selection because their handlers read SelectedItems[0] or
			// loop over the selected rows. The first match returns.
			if (this.listView.SelectedItems.Count > 0)
			{
				if (e.Control && e.KeyCode == Keys.E)
				{
					this.btnEdit_Click(sender, e);
					return;
				}
				if (e.Control && e.KeyCode == Keys.D)
				{
					this.btnDelete_Click(sender, e);
					return;
				}
				if (e.Control && e.KeyCode == Keys.C)
				{
					this.btnCopy_Click(sender, e);
					return;
				}
				if (e.Control && e.KeyCode == Keys.P)
				{
					this.btnDocPrint_Click(sender, e);
					return;
				}
				if (e.Control && e.KeyCode == Keys.Q)
				{
					this.btnSellCheckPrint_Click(sender, e);
					return;
				}
				if (e.Control && e.KeyCode == Keys.R)
				{
					this.btnSend_Click(sender, e);
					return;
				}
				// Ctrl+O prints the invoice only outside Check mode. In Check mode the key does
				// nothing, because the else branch below is skipped for Ctrl+O.
				if (e.Control && e.KeyCode == Keys.O)
				{
					if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Check)
					{
						this.btnInvoicePrint_Click(sender, e);
						return;
					}
				}
				else
				{
					if (e.Control && e.KeyCode == Keys.B)
					{
						this.btnSendAccounting_Click(sender, e);
						return;
					}
					if (e.Control && e.KeyCode == Keys.V)
					{
						this.btnCancel_Click(sender, e);
						return;
					}
					if (e.Control && e.KeyCode == Keys.T)
					{
						this.toolStripButton2_Click(sender, e);
						return;
					}
					if (e.Control && e.KeyCode == Keys.M)
					{
						this.toolStripButton1_Click(sender, e);
						return;
					}
					// Ctrl+H also checks that the check print button is both enabled and visible,
					// so the access rule applied in the constructor holds for the shortcut too.
					if (e.Control && e.KeyCode == Keys.H && this.btnCheckPrint.Enabled && this.btnCheckPrint.Visible)
					{
						this.toolStripButton3_Click(sender, e);
					}
				}
			}
		}

		/// <summary>
		/// Builds one message per selected row from a read-only query and opens SMSSendingForm with
		/// the list.
		/// </summary>
		private void toolStripButton1_Click (object sender, EventArgs e)
		{
			// Takes the text template from the SMS section whose ID is 42; each placeholder in it
			// is replaced per row below.
			SMSSection sms = Array.Find<SMSSection>(AppState.ProgramSettings.SmsSections, (SMSSection s) => s.ID == 42);
			this._smsContent.Clear();
			string str = "";
			// Joins one fragment per selected row, each being looked-up text, the row ID, then
			// more looked-up text.
			for (int i = 0; i < this.listView.SelectedItems.Count; i++)
			{
				string[] array = this.listView.SelectedItems[i].Tag.ToString().Split(new char[]
				{
					'#'
				});
				int iD = int.Parse(array[0]);
				int.Parse(array[1]);
				str = str + StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -4813930) + iD.ToString() + StringTable2.StringTable.Lookup2(1249911370 ^ 1250016328);
			}
			// Cuts the last three characters off the joined text. With no selected rows the text
			// would be empty and Substring would throw; the button and Ctrl+M are only active with
			// a selection.
			str = str.Substring(0, str.Length - 3);
			ValdaLor.Code.Utils.OpenConnection();
			// The joined fragments follow a looked-up head to form the command text, and the
			// reader returns one record per selected ID.
			OleDbDataReader oleDbDataReader = new OleDbCommand(StringTable2.StringTable.Lookup2(-2070451564 ^ -2071674110) + str, DatabaseHelper.MainConnection).ExecuteReader();
			while (oleDbDataReader.Read())
			{
				// When this column is empty, the message is added with an empty text; the template
				// is only filled in for the other rows.
				if (oleDbDataReader[StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982123804)].ToString() == "")
				{
					this._smsContent.Add(new SMSMessage(oleDbDataReader[StringTable2.StringTable.Lookup2(228443958 ^ 228527578)].ToString().Trim(), oleDbDataReader[StringTable2.StringTable.Lookup2(1984809768 ^ 1984941580)].ToString(), ""));
				}
				else
				{
					// Each Replace swaps one looked-up placeholder in the template for a value
					// from the current record. Replace swaps every occurrence, so a placeholder
					// used twice is filled twice.
					string text = sms.Text;
					text = text.Replace(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51488244), oleDbDataReader[StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784727639)].ToString());
					text = text.Replace(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834756958), oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634755647)].ToString());
					text = text.Replace(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080705846), oleDbDataReader[StringTable2.StringTable.Lookup2(~595789524 ^ -595657591)].ToString());
					// The amount is parsed as a double and formatted with ToNumberString before it
					// goes into the text.
					text = text.Replace(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326942376), ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[StringTable2.StringTable.Lookup2(742088190 ^ 742183206)].ToString()), true));
					text = text.Replace(StringTable2.StringTable.Lookup2(~1736524703 ^ -1737636134), oleDbDataReader[StringTable2.StringTable.Lookup2(-328072437 ^ -327838749)].ToString());
					text = text.Replace(StringTable2.StringTable.Lookup2(-1457249936 ^ -1455989854), oleDbDataReader[StringTable2.StringTable.Lookup2(1078350760 ^ 1078058734)].ToString());
					// These two columns are cast straight to DateTime, so a null value there
					// throws instead of producing an empty date.
					text = text.Replace(StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 561301840), PersianDateHelper.FormatDateForDisplay((DateTime)oleDbDataReader[StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15457793)]));
					text = text.Replace(StringTable2.StringTable.Lookup2(1334450061 ^ 1335474873), PersianDateHelper.FormatDateForDisplay((DateTime)oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156693725)]));
					text = text.Replace(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367050902), oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567235073)].ToString());
					// One placeholder takes today's date rather than a stored value.
					text = text.Replace(StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927047959), PersianDateHelper.FormatDateForDisplay(DateTime.Today));
					text = text.Replace(StringTable2.StringTable.Lookup2(~-426912845 ^ 425809746), oleDbDataReader[StringTable2.StringTable.Lookup2(2119356491 ^ 2119516529)].ToString());
					// Each message gets the trimmed value of one column, a second column and the
					// filled template.
					this._smsContent.Add(new SMSMessage(oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819592694)].ToString().Trim(), oleDbDataReader[StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935217017)].ToString(), text));
				}
			}
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			// The dialog is modal, and the list is not reloaded afterwards.
			new SMSSendingForm(this._smsContent).ShowDialog();
		}

		/// <summary>
		/// Invoice printing is allowed only for rows whose column 12 shows one particular status;
		/// any other status shows a message and prints nothing.
		/// </summary>
		private void btnInvoicePrint_Click (object sender, EventArgs e)
		{
			if (this.listView.SelectedItems[0].SubItems[12].Text != StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926533513))
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -50387850), StringTable2.StringTable.Lookup2(-794325316 ^ -793790556), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			// Opens DocPrintForm in A5 for the first selected row's ID.
			new DocPrintForm(int.Parse(this.listView.SelectedItems[0].Tag.ToString().Split(new char[]
			{
				'#'
			})[0]), DocTypes.SellCheck, PrintTypes.A5).ShowDialog();
		}

		/// <summary>
		/// Toggles the main toolbar and swaps the arrow image to match: down when hidden, up when
		/// shown.
		/// </summary>
		private void btnRightMenu_Click (object sender, EventArgs e)
		{
			if (this.toolStrip.Visible)
			{
				this.toolStrip.Visible = false;
				this.btnRightMenu.Image = Resources.down_1_16;
				return;
			}
			this.toolStrip.Visible = true;
			this.btnRightMenu.Image = Resources.up_1_16;
		}

		/// <summary>
		/// Manual search for large lists; hiding the list while searchList refills it stops it
		/// redrawing after every added row.
		/// </summary>
		private void btnSearch_Click (object sender, EventArgs e)
		{
			this.listView.Visible = false;
			this.searchList();
			this.listView.Visible = true;
		}

		private void resizeList_Click (object sender, EventArgs e)
		{
			ControlTools.ListAutoSizeColumns(this.listView);
		}

		/// <summary>
		/// Runs each time the form becomes active, including after any dialog opened from it
		/// closes, so the list is reloaded from the database every time.
		/// </summary>
		private void SellCheckListForm_Activated (object sender, EventArgs e)
		{
			this.fillForm();
		}

		/// <summary>
		/// Opens the check printing form for the first selected row's ID.
		/// </summary>
		private void toolStripButton3_Click (object sender, EventArgs e)
		{
			string[] array = this.listView.SelectedItems[0].Tag.ToString().Split(new char[]
			{
				'#'
			});
			int iD = int.Parse(array[0]);
			int.Parse(array[1]);
			new EasyAccPlusServer.PrintCheck.CheckPrintForm(iD, DocTypes.SellCheck).ShowDialog();
		}

        /// <summary>
        /// Reached from the Excel button and Ctrl+X; it goes ahead to the import only when
        /// HasAccess accepts the combined Add and Edit flags.
        /// </summary>
        private void btnListViewExcel_Click(object sender, EventArgs e)
        {
            if(!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Add | ValdaLor.Classes.AccessRules.Edit, true)) 
            {
                return;
            }
            ListViewToExcel();
        }
        /// <summary>
        /// Describes the expected spreadsheet, runs the import wizard with ImportToDatabase as the
        /// write callback, then reloads the list.
        /// </summary>
        private void ListViewToExcel()
        {
            // A two-row, twelve-column table of looked-up texts goes to ExcelData, with the
            // callback wrapped as a Func taking the rows and an update flag.
            ValdaLor.Forms.ExcelData Data = new ValdaLor.Forms.ExcelData(new string[,] {
                    { StringTable2.StringTable.Lookup2(1984809768 ^ 1984681490), StringTable2.StringTable.Lookup2(-533453086 ^ -533283994), StringTable2.StringTable.Lookup2(-729601527 ^ -729467065), StringTable2.StringTable.Lookup2(548073628 ^ 548149852), StringTable2.StringTable.Lookup2(561009114 ^ 561181282), StringTable2.StringTable.Lookup2(1442047641 ^ 1441874919), StringTable2.StringTable.Lookup2(-826427665 ^ -826963349), StringTable2.StringTable.Lookup2(-764666117 ^ -764742299), StringTable2.StringTable.Lookup2(712108258 ^ 712196744), StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935350263), StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819219980), StringTable2.StringTable.Lookup2(~83055647 ^ -83635518) },
                    { StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107453869), StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567466665), StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -52163466), StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308903216), StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -477120849), StringTable2.StringTable.Lookup2(-826427665 ^ -827405041), StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672823753), StringTable2.StringTable.Lookup2(~1660557078 ^ -1659464943), "", StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560446130), StringTable2.StringTable.Lookup2(~-634742482 ^ 633785221), StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1568554089) }
                }, new Func<List<ValdaLor.Forms.ExcelRow>, bool, bool>(ImportToDatabase));

            // The twelve fields are added in the order ImportToDatabase reads Values[0] to
            // Values[11]. Moving a field shifts every index and breaks the casts there.
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326682230), false, StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186311539), null, ValdaLor.Forms.ExcelDataType.String, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761231258), false, StringTable2.StringTable.Lookup2(-1432625342 ^ -1433885858), null, ValdaLor.Forms.ExcelDataType.String, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372148936), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            // Fields 3 and 5 are typed Date and field 6 Double, matching the DateTime and double
            // casts on Values[3], Values[5] and Values[6] in ImportToDatabase; the rest are String
            // and cast to string.
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(1926490467 ^ 1926562751), false, StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080764468), null, ValdaLor.Forms.ExcelDataType.Date, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994232729), false, StringTable2.StringTable.Lookup2(1642814435 ^ 1643652993), null, ValdaLor.Forms.ExcelDataType.String, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(561009114 ^ 561181860), false, StringTable2.StringTable.Lookup2(-247109128 ^ -246967432), null, ValdaLor.Forms.ExcelDataType.Date, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(-1366920404 ^ -1366405208), false, StringTable2.StringTable.Lookup2(889421835 ^ 889289445), null, ValdaLor.Forms.ExcelDataType.Double, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801012802), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086909911), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(-247109128 ^ -247110574), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414554156), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            Data.Fields.Add(new ValdaLor.Forms.ExcelField(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59011225), true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            // The wizard is modal; fillForm runs only after it closes, so the list shows whatever
            // the import wrote.
            ValdaLor.Forms.ExcelImportWizardForm Wizard = new ValdaLor.Forms.ExcelImportWizardForm(Data);
            Wizard.ShowDialog();
            fillForm();
        }
        /// <summary>
        /// Writes each valid spreadsheet row to the database, setting AddResult and, on failure,
        /// Desc on that row. It always returns true; per-row outcomes are reported only through the
        /// rows themselves.
        /// </summary>
        private static bool ImportToDatabase(List<ValdaLor.Forms.ExcelRow> Data, bool Update)
        {
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader Reader;
            int CheckID = 0;
            // Reads a scalar used as the starting ID for new rows; the value is only read once,
            // before the loop.
            OleDbCommand Cmd = new OleDbCommand(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834593040), DatabaseHelper.MainConnection);
            try
            {
                // If the cast fails, for example when the scalar comes back as DBNull, the
                // exception is swallowed and CheckID stays 0, so the first inserted row gets ID 1.
                CheckID = (int)Cmd.ExecuteScalar();
            }
            catch
            {
            }
            for (int i = 0; i < Data.Count; i++)
            {
                // Rows the wizard marked invalid are skipped and keep whatever AddResult they
                // already had.
                if (Data[i].IsValid)
                {
                    int ExistingID = 0;
                    int InvoiceID = 0;
                    string InvoiceDescription ="";
                    // -1 marks "no account found", while 0 marks "not found" for InvoiceID and
                    // ExistingID, so those lookups treat a real ID of 0 as missing.
                    int AccountID = -1;
                    string Account = "";
                    try
                    {
                        // Looks up the related record by the text in Values[1]; if rows come back,
                        // the first one gives the ID and a description.
                        Cmd = new OleDbCommand(StringTable2.StringTable.Lookup2(-1532040164 ^ -1532227202), DatabaseHelper.MainConnection);
                        Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487919434), (string)Data[i].Values[1]);
                        Reader = Cmd.ExecuteReader();
                        if (Reader.HasRows)
                        {
                            Reader.Read();
                            InvoiceID = (int)Reader[StringTable2.StringTable.Lookup2(-1255741211 ^ -1255870869)];
                            InvoiceDescription = Reader[StringTable2.StringTable.Lookup2(-1489958871 ^ -1489780027)].ToString();
                        }
                        Reader.Close();
                        // No match fails the row with a looked-up description and moves on to the
                        // next row; the continue inside try still advances the loop.
                        if (InvoiceID == 0)
                        {
                            Data[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                            Data[i].Desc = StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645733851);
                            continue;
                        }
                        // Second lookup, keyed by Values[4], gives the account ID and name written
                        // with the row.
                        Cmd = new OleDbCommand(StringTable2.StringTable.Lookup2(-1366920404 ^ -1365962850), DatabaseHelper.MainConnection);
                        Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850224931), (string)Data[i].Values[4]);
                        Reader = Cmd.ExecuteReader();
                        if (Reader.HasRows)
                        {
                            Reader.Read();
                            AccountID = (int)Reader[StringTable2.StringTable.Lookup2(228443958 ^ 228346812)];
                            Account = Reader[StringTable2.StringTable.Lookup2(-118033059 ^ -118212517)].ToString();
                        }
                        Reader.Close();
                        if (AccountID == -1)
                        {
                            Data[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                            Data[i].Desc = StringTable2.StringTable.Lookup2(-1078188147 ^ -1078011883);
                            continue;
                        }

                        // Looks for an existing record with the key in Values[0]; a match turns
                        // the row into an update and no match into an insert.
                        Cmd = new OleDbCommand(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1492740112), DatabaseHelper.MainConnection);
                        Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1585647607 ^ 1585743473), (string)Data[i].Values[0]);
                        Reader = Cmd.ExecuteReader();
                        if (Reader.HasRows)
                        {
                            Reader.Read();
                            ExistingID = (int)Reader[StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 559948664)];
                        }
                        Reader.Close();

                        if (ExistingID == 0)
                        {
                            // IDs are assigned in memory: if the scalar gave 41, the first new row
                            // gets 42 and the next 43. Updated and ignored rows do not use up an
                            // ID.
                            CheckID++;
                            // OleDb binds parameters by position, not name, so these AddWithValue
                            // calls have to stay in the order the command's placeholders expect.
                            Cmd = new OleDbCommand(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 908536989), DatabaseHelper.MainConnection);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926882317), CheckID);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761564060), (string)Data[i].Values[0]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-522773462 ^ -522904014), InvoiceID);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1517188674 ^ -1517122630), InvoiceDescription);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-533453086 ^ -533353538), AccountID);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088601188), Account);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(244919069 ^ 245279313), (string)Data[i].Values[2]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-794325316 ^ -794816548), (DateTime)Data[i].Values[5]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436202184), (double)Data[i].Values[6]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567234209), (string)Data[i].Values[9]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(867187413 ^ 867676951), (string)Data[i].Values[10]);
                            // One column is always written with a fixed looked-up value instead of
                            // a spreadsheet cell.
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(421746434 ^ 421844624), StringTable2.StringTable.Lookup2(-1334629016 ^ -1334624420));
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59541525), (string)Data[i].Values[8]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32629156), (string)Data[i].Values[11]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(889421835 ^ 889455053), (DateTime)Data[i].Values[3]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994567167), (string)Data[i].Values[7]);
                            // The current user's ID is recorded with each inserted row.
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909623121), ValdaLor.Classes.User.CurrentUser.ID);
                            Cmd.ExecuteNonQuery();
                            Data[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                        }
                        else if (Update)
                        {
                            // Same values and order as the insert minus the new ID, with
                            // ExistingID added last as the parameter that selects the record.
                            Cmd = new OleDbCommand(StringTable2.StringTable.Lookup2(~595789524 ^ -596680661), DatabaseHelper.MainConnection);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-764666117 ^ -764700803), (string)Data[i].Values[0]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(2119356491 ^ 2119225939), InvoiceID);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332559615), InvoiceDescription);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645820149), AccountID);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~595789524 ^ -595720535), Account);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909327465), (string)Data[i].Values[2]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(930200866 ^ 930495554), (DateTime)Data[i].Values[5]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585237139), (double)Data[i].Values[6]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491946718), (string)Data[i].Values[9]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367213330), (string)Data[i].Values[10]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326583006), StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488104742));
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1199303703 ^ -1199336889), (string)Data[i].Values[8]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125880938), (string)Data[i].Values[11]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150176741), (DateTime)Data[i].Values[3]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1585647607 ^ 1585743401), (string)Data[i].Values[7]);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-826427665 ^ -826362725), ValdaLor.Classes.User.CurrentUser.ID);
                            Cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7014845), ExistingID);
                            Cmd.ExecuteNonQuery();
                            Data[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                        }
                        else
                        {
                            // Existing rows are left untouched and marked Ignored when updating is
                            // off.
                            Data[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        // Any exception in the lookups or the write fails just this row with a
                        // looked-up description; the loop goes on with the next row.
                        Data[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        Data[i].Desc = StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149945895);
                    }
                }
            }
            // The shared connection is closed once, after all rows have been processed.
            DatabaseHelper.MainConnection.Close();
            return true;
        }

        /// <summary>
        /// Opens the add dialog filled from the first selected row, under the Add right rather than
        /// Edit.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (!this.UserAccess.HasAccess(ValdaLor.Classes.AccessRules.Add, true))
            {
                return;
            }
            string[] array = this.listView.SelectedItems[0].Tag.ToString().Split(new char[]
			{
				'#'
			});
            int iD = int.Parse(array[0]);
            int.Parse(array[1]);
            // The row's ID together with a looked-up mode text opens the dialog from that record;
            // the list is reloaded only on OK.
            if (new SellCheckAddForm(iD, StringTable2.StringTable.Lookup2(~-1844887625 ^ 1845408040)).ShowDialog() == DialogResult.OK)
            {
                this.fillForm();
            }
        }

		/// <summary>
		/// Standard designer disposal: the components container is disposed only when disposing and
		/// when it was created.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, wires every event handler and lays out the form; the constructor
		/// calls it before reading base.Name.
		/// </summary>
		private void InitializeComponent ()
		{
			// Used only for the form icon near the end of this method.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellCheckListForm));
			this.listView = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.columnHeader6 = new ColumnHeader();
			this.columnHeader7 = new ColumnHeader();
			this.columnHeader8 = new ColumnHeader();
			this.columnHeader9 = new ColumnHeader();
			this.columnHeader10 = new ColumnHeader();
			this.columnHeader11 = new ColumnHeader();
			this.columnHeader12 = new ColumnHeader();
			this.columnHeader13 = new ColumnHeader();
			this.columnHeader14 = new ColumnHeader();
			this.columnHeader15 = new ColumnHeader();
			this.columnHeader16 = new ColumnHeader();
			this.statusStrip = new StatusStrip();
			this.sslblCount = new ToolStripStatusLabel();
			this.sslblV_Count = new ToolStripStatusLabel();
			this.sslblSeparator = new ToolStripStatusLabel();
			this.sslblV_Sum = new ToolStripStatusLabel();
			this.sslbls = new ToolStripStatusLabel();
			this.sslblV_Finance = new ToolStripStatusLabel();
			this.toolStripFilter = new ToolStrip();
			this.lblSearch = new ToolStripLabel();
			this.txtSearch = new ToolStripTextBox();
			this.btnSearch = new ToolStripButton();
			this.sslblSearchCount = new ToolStripLabel();
			this.lblBuyOrSell = new ToolStripLabel();
			this.cmbBuyOrSell = new ToolStripComboBox();
			this.lblFinancial = new ToolStripLabel();
			this.cmbFinancial = new ToolStripComboBox();
			this.lblCheckStatus = new ToolStripLabel();
			this.cmbCheckStatus = new ToolStripComboBox();
			this.lblStart = new ToolStripLabel();
			this.dp_Start = new ValdaLor.ToolStripEasyDateTime();
			this.lblEnd = new ToolStripLabel();
			this.dp_End = new ValdaLor.ToolStripEasyDateTime();
			this.lblDateMode = new ToolStripLabel();
			this.cmbDateMode = new ToolStripComboBox();
			this.btnRefresh = new ToolStripButton();
			this.btnRightMenu = new ToolStripButton();
			this.btnResizeList = new ToolStripButton();
			this.toolStrip = new ToolStrip();
			this.btnAdd = new ToolStripButton();
			this.btnEdit = new ToolStripButton();
			this.btnDelete = new ToolStripButton();
			this.btnCopy = new ToolStripButton();
			this.btnDocPrint = new ToolStripButton();
			this.btnSellCheckPrint = new ToolStripButton();
			this.btnInvoicePrint = new ToolStripButton();
			this.btnSms = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.btnSend = new ToolStripButton();
			this.btnSendAccounting = new ToolStripButton();
			this.btnCancel = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.btnBuyCheck = new ToolStripButton();
			this.btnCheckPrint = new ToolStripButton();
			this.btnListViewExcel = new ToolStripButton();
			// Layout is suspended while the controls are configured and resumed at the end, so the
			// form is laid out once instead of after each change.
			this.statusStrip.SuspendLayout();
			this.toolStripFilter.SuspendLayout();
			this.toolStrip.SuspendLayout();
			base.SuspendLayout();
			// The column order here is the index order used throughout: fillForm's array slots,
			// SubItems[6], [11] and [12], and the constructor's RemoveAt(15), which removes
			// columnHeader16.
			this.listView.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader7,
				this.columnHeader8,
				this.columnHeader9,
				this.columnHeader10,
				this.columnHeader11,
				this.columnHeader12,
				this.columnHeader13,
				this.columnHeader14,
				this.columnHeader15,
				this.columnHeader16
			});
			// Fills the space the tool strips and status strip leave; see the Controls.Add order
			// below.
			this.listView.Dock = DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			// Keeps the selected rows highlighted while focus is on the toolbars, where the
			// actions that use them are clicked.
			this.listView.HideSelection = false;
			this.listView.Location = new Point(0, 94);
			this.listView.Name = StringTable2.StringTable.Lookup2(742088190 ^ 742126722);
			this.listView.RightToLeftLayout = true;
			this.listView.Size = new Size(1243, 267);
			this.listView.TabIndex = 7;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = View.Details;
			this.listView.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
			this.listView.SelectedIndexChanged += new EventHandler(this.listView_SelectedIndexChanged);
			// Double-clicking a row runs the edit handler directly, whether or not btnEdit is
			// enabled.
			this.listView.DoubleClick += new EventHandler(this.btnEdit_Click);
			this.columnHeader1.Text = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672587031);
			this.columnHeader1.Width = 56;
			this.columnHeader2.Text = StringTable2.StringTable.Lookup2(730095703 ^ 729972077);
			this.columnHeader2.Width = 76;
			this.columnHeader3.Text = StringTable2.StringTable.Lookup2(-1366920404 ^ -1366750270);
			this.columnHeader3.Width = 80;
			this.columnHeader4.Text = StringTable2.StringTable.Lookup2(730095703 ^ 729971993);
			this.columnHeader4.Width = 79;
			this.columnHeader5.Text = StringTable2.StringTable.Lookup2(1585647607 ^ 1585531013);
			this.columnHeader5.Width = 86;
			this.columnHeader6.Text = StringTable2.StringTable.Lookup2(-533453086 ^ -533298276);
			this.columnHeader6.Width = 83;
			this.columnHeader7.Text = StringTable2.StringTable.Lookup2(-1761139742 ^ -1760691440);
			this.columnHeader7.Width = 116;
			this.columnHeader8.Text = StringTable2.StringTable.Lookup2(-118033059 ^ -118032137);
			this.columnHeader8.Width = 90;
			this.columnHeader9.Text = StringTable2.StringTable.Lookup2(2083407048 ^ 2082553310);
			this.columnHeader9.Width = 98;
			this.columnHeader10.Text = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878594411);
			this.columnHeader10.Width = 109;
			this.columnHeader11.Text = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070839224);
			this.columnHeader11.Width = 84;
			// This column has no width set here, so it keeps the ColumnHeader default until the
			// columns are auto-sized.
			this.columnHeader12.Text = StringTable2.StringTable.Lookup2(-1116577348 ^ -1116169130);
			this.columnHeader13.Text = StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080744326);
			this.columnHeader13.Width = 87;
			this.columnHeader14.Text = StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186577411);
			this.columnHeader14.Width = 100;
			this.columnHeader15.Text = StringTable2.StringTable.Lookup2(545179590 ^ 545025452);
			this.columnHeader15.Width = 107;
			// Column index 15; the constructor removes it in Check mode, and fillForm only fills
			// it outside that mode.
			this.columnHeader16.Text = StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725134200);
			this.columnHeader16.Width = 100;
			this.statusStrip.Font = new Font(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909426253), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.sslblCount,
				this.sslblV_Count,
				this.sslblSeparator,
				this.sslblV_Sum,
				this.sslbls,
				this.sslblV_Finance
			});
			this.statusStrip.Location = new Point(0, 361);
			this.statusStrip.Name = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5947100);
			this.statusStrip.Size = new Size(1243, 22);
			this.statusStrip.TabIndex = 5;
			this.statusStrip.Text = StringTable2.StringTable.Lookup2(~595789524 ^ -595813651);
			this.sslblCount.Name = StringTable2.StringTable.Lookup2(889421835 ^ 889395965);
			this.sslblCount.Size = new Size(77, 17);
			this.sslblCount.Text = StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622799026);
			this.sslblV_Count.Name = StringTable2.StringTable.Lookup2(1585647607 ^ 1585681541);
			this.sslblV_Count.Size = new Size(0, 17);
			this.sslblSeparator.Name = StringTable2.StringTable.Lookup2(~1937898827 ^ -1938422956);
			this.sslblSeparator.Size = new Size(12, 17);
			this.sslblSeparator.Text = StringTable2.StringTable.Lookup2(-794325316 ^ -794372098);
			this.sslblV_Sum.Name = StringTable2.StringTable.Lookup2(-1199303703 ^ -1198160375);
			this.sslblV_Sum.Size = new Size(52, 17);
			this.sslblV_Sum.Text = StringTable2.StringTable.Lookup2(-1170450040 ^ -1171403656);
			this.sslbls.Name = StringTable2.StringTable.Lookup2(-1366920404 ^ -1366892642);
			this.sslbls.Size = new Size(12, 17);
			this.sslbls.Text = StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190516428);
			// Both finance labels stay hidden unless Load sees a nonzero finance ID.
			this.sslbls.Visible = false;
			this.sslblV_Finance.Name = StringTable2.StringTable.Lookup2(1442047641 ^ 1440860071);
			this.sslblV_Finance.Size = new Size(24, 17);
			this.sslblV_Finance.Text = StringTable2.StringTable.Lookup2(-764666117 ^ -763478101);
			this.sslblV_Finance.Visible = false;
			this.toolStripFilter.Font = new Font(StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567461987), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.toolStripFilter.Items.AddRange(new ToolStripItem[]
			{
				this.lblSearch,
				this.txtSearch,
				this.btnSearch,
				this.sslblSearchCount,
				this.lblBuyOrSell,
				this.cmbBuyOrSell,
				this.lblFinancial,
				this.cmbFinancial,
				this.lblCheckStatus,
				this.cmbCheckStatus,
				this.lblStart,
				this.dp_Start,
				this.lblEnd,
				this.dp_End,
				this.lblDateMode,
				this.cmbDateMode,
				this.btnRefresh,
				this.btnRightMenu,
				this.btnResizeList
			});
			this.toolStripFilter.Location = new Point(0, 69);
			this.toolStripFilter.Name = StringTable2.StringTable.Lookup2(1655295272 ^ 1654781864);
			this.toolStripFilter.Size = new Size(1243, 25);
			this.toolStripFilter.TabIndex = 8;
			this.toolStripFilter.Text = StringTable2.StringTable.Lookup2(348852848 ^ 348334320);
			this.lblSearch.Font = new Font(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491169298), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblSearch.Name = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909936573);
			this.lblSearch.Size = new Size(49, 22);
			this.lblSearch.Text = StringTable2.StringTable.Lookup2(-522773462 ^ -522828636);
			this.txtSearch.BorderStyle = BorderStyle.FixedSingle;
			this.txtSearch.Font = new Font(StringTable2.StringTable.Lookup2(9031849 ^ 9032641), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.txtSearch.Name = StringTable2.StringTable.Lookup2(-118033059 ^ -117518361);
			this.txtSearch.Size = new Size(100, 25);
			this.txtSearch.TextChanged += new EventHandler(this.toolStripTextBox1_TextChanged);
			this.btnSearch.Image = Resources.Search_16;
			this.btnSearch.ImageTransparentColor = Color.Magenta;
			this.btnSearch.Name = StringTable2.StringTable.Lookup2(-826427665 ^ -826937073);
			this.btnSearch.Size = new Size(65, 22);
			this.btnSearch.Text = StringTable2.StringTable.Lookup2(1984809768 ^ 1984269562);
			// Hidden until fillForm finds more rows than SearchCount.
			this.btnSearch.Visible = false;
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			this.sslblSearchCount.Name = StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237513592);
			this.sslblSearchCount.Size = new Size(20, 22);
			this.sslblSearchCount.Text = StringTable2.StringTable.Lookup2(1585647607 ^ 1586186235);
			this.sslblSearchCount.Visible = false;
			this.lblBuyOrSell.Name = StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237588360);
			this.lblBuyOrSell.Size = new Size(50, 22);
			this.lblBuyOrSell.Text = StringTable2.StringTable.Lookup2(~-426912845 ^ 427348498);
			this.cmbBuyOrSell.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBuyOrSell.FlatStyle = FlatStyle.Standard;
			this.cmbBuyOrSell.Font = new Font(StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588975816), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			// Three entries, matching the indexes 0 to 2 that fillForm tests on cmbBuyOrSell.
			this.cmbBuyOrSell.Items.AddRange(new object[]
			{
				StringTable2.StringTable.Lookup2(1249911370 ^ 1250613036),
				StringTable2.StringTable.Lookup2(-1078188147 ^ -1078156089),
				StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567059835)
			});
			this.cmbBuyOrSell.Name = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596627227);
			this.cmbBuyOrSell.Size = new Size(80, 25);
			this.lblFinancial.Name = StringTable2.StringTable.Lookup2(-1457249936 ^ -1456544518);
			this.lblFinancial.Size = new Size(46, 22);
			this.lblFinancial.Text = StringTable2.StringTable.Lookup2(-2056243023 ^ -2055543421);
			this.cmbFinancial.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFinancial.FlatStyle = FlatStyle.Standard;
			this.cmbFinancial.Font = new Font(StringTable2.StringTable.Lookup2(712108258 ^ 712108938), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			// Five entries, matching the indexes 0 to 4 handled in fillForm.
			this.cmbFinancial.Items.AddRange(new object[]
			{
				StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125556182),
				StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -785188831),
				StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332002837),
				StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476696467),
				StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622882002)
			});
			this.cmbFinancial.Name = StringTable2.StringTable.Lookup2(1926490467 ^ 1926830075);
			this.cmbFinancial.Size = new Size(85, 25);
			this.lblCheckStatus.Name = StringTable2.StringTable.Lookup2(-1612147698 ^ -1612557612);
			this.lblCheckStatus.Size = new Size(20, 22);
			this.lblCheckStatus.Text = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664132408);
			this.cmbCheckStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCheckStatus.FlatStyle = FlatStyle.Standard;
			this.cmbCheckStatus.Font = new Font(StringTable2.StringTable.Lookup2(2083407048 ^ 2083407776), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			// Two entries; fillForm switches the date column on index 1.
			this.cmbCheckStatus.Items.AddRange(new object[]
			{
				StringTable2.StringTable.Lookup2(-522773462 ^ -522864300),
				StringTable2.StringTable.Lookup2(~1660557078 ^ -1660747211)
			});
			this.cmbCheckStatus.Name = StringTable2.StringTable.Lookup2(-1366920404 ^ -1366919246);
			this.cmbCheckStatus.Size = new Size(87, 25);
			this.lblStart.Name = StringTable2.StringTable.Lookup2(-664621423 ^ -664082809);
			this.lblStart.Size = new Size(44, 22);
			this.lblStart.Text = StringTable2.StringTable.Lookup2(421746434 ^ 422256442);
			this.dp_Start.BackColor = SystemColors.Window;
			this.dp_Start.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dp_Start.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			this.dp_Start.Font = new Font(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309103248), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.dp_Start.ForeColor = SystemColors.WindowText;
			this.dp_Start.Name = StringTable2.StringTable.Lookup2(2083407048 ^ 2082868394);
			this.dp_Start.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.dp_Start.Size = new Size(100, 22);
			this.dp_Start.UsePersianFormat = true;
			this.lblEnd.Name = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491242254);
			this.lblEnd.Size = new Size(44, 22);
			this.lblEnd.Text = StringTable2.StringTable.Lookup2(1078350760 ^ 1078860596);
			this.dp_End.BackColor = SystemColors.Window;
			this.dp_End.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dp_End.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			this.dp_End.Font = new Font(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909426253), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.dp_End.ForeColor = SystemColors.WindowText;
			this.dp_End.Name = StringTable2.StringTable.Lookup2(1078350760 ^ 1078860654);
			this.dp_End.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.dp_End.Size = new Size(100, 22);
			this.dp_End.UsePersianFormat = true;
			this.lblDateMode.Name = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491242414);
			this.lblDateMode.Size = new Size(61, 22);
			this.lblDateMode.Text = StringTable2.StringTable.Lookup2(867187413 ^ 867725865);
			this.cmbDateMode.AutoSize = false;
			this.cmbDateMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDateMode.FlatStyle = FlatStyle.Standard;
			this.cmbDateMode.Font = new Font(StringTable2.StringTable.Lookup2(-522773462 ^ -522772670), 9f);
			// Eight entries, indexes 0 to 7; Load picks the last one in finance mode, and index 0
			// is the one the date handler ignores.
			this.cmbDateMode.Items.AddRange(new object[]
			{
				StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -635426427),
				StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332114885),
				StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560986852),
				StringTable2.StringTable.Lookup2(~1736524703 ^ -1737034488),
				StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1371996406),
				StringTable2.StringTable.Lookup2(712108258 ^ 712614060),
				StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5412272),
				StringTable2.StringTable.Lookup2(-533453086 ^ -532910222)
			});
			this.cmbDateMode.Name = StringTable2.StringTable.Lookup2(1642814435 ^ 1642271307);
			this.cmbDateMode.Size = new Size(77, 22);
			// Wired before Load runs, so the SelectedIndex assignments in Load raise this handler.
			this.cmbDateMode.SelectedIndexChanged += new EventHandler(this.cmbSearchDate_SelectedIndexChanged);
			this.btnRefresh.Image = Resources.Refresh_16;
			this.btnRefresh.ImageTransparentColor = Color.Magenta;
			this.btnRefresh.Name = StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088962858);
			this.btnRefresh.Size = new Size(91, 22);
			this.btnRefresh.Text = StringTable2.StringTable.Lookup2(228443958 ^ 227933670);
			this.btnRefresh.ToolTipText = StringTable2.StringTable.Lookup2(-1834888706 ^ -1834379214);
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			this.btnRightMenu.Alignment = ToolStripItemAlignment.Right;
			this.btnRightMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnRightMenu.Image = Resources.up_1_16;
			this.btnRightMenu.ImageScaling = ToolStripItemImageScaling.None;
			this.btnRightMenu.ImageTransparentColor = Color.Magenta;
			this.btnRightMenu.Name = StringTable2.StringTable.Lookup2(~595789524 ^ -596322797);
			this.btnRightMenu.Size = new Size(23, 22);
			this.btnRightMenu.Click += new EventHandler(this.btnRightMenu_Click);
			this.btnResizeList.Alignment = ToolStripItemAlignment.Right;
			this.btnResizeList.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnResizeList.Image = Resources.Resize_16;
			this.btnResizeList.ImageScaling = ToolStripItemImageScaling.None;
			this.btnResizeList.ImageTransparentColor = Color.Magenta;
			this.btnResizeList.Name = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148563627);
			this.btnResizeList.Size = new Size(23, 22);
			this.btnResizeList.Text = StringTable2.StringTable.Lookup2(-1334629016 ^ -1334110602);
			this.btnResizeList.Click += new EventHandler(this.resizeList_Click);
			this.toolStrip.Font = new Font(StringTable2.StringTable.Lookup2(1585647607 ^ 1585646751), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			// The buttons below set ImageScaling to None, so their 48-pixel images are drawn at
			// their own size.
			this.toolStrip.ImageScalingSize = new Size(48, 48);
			this.toolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.btnAdd,
				this.btnEdit,
				this.btnDelete,
				this.btnCopy,
				this.btnDocPrint,
				this.btnSellCheckPrint,
				this.btnInvoicePrint,
				this.btnSms,
				this.toolStripSeparator1,
				this.btnSend,
				this.btnSendAccounting,
				this.btnCancel,
				this.toolStripSeparator2,
				this.btnBuyCheck,
				this.btnCheckPrint,
				this.btnListViewExcel
			});
			this.toolStrip.Location = new Point(0, 0);
			this.toolStrip.Name = StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51579256);
			this.toolStrip.Size = new Size(1243, 69);
			this.toolStrip.TabIndex = 6;
			this.toolStrip.Text = StringTable2.StringTable.Lookup2(1642814435 ^ 1642852903);
			this.btnAdd.Image = Resources.FolderAdd_48;
			this.btnAdd.ImageScaling = ToolStripItemImageScaling.None;
			this.btnAdd.ImageTransparentColor = Color.Magenta;
			this.btnAdd.Name = StringTable2.StringTable.Lookup2(-247109128 ^ -246591382);
			this.btnAdd.Size = new Size(52, 66);
			this.btnAdd.Text = StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190686240);
			this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnAdd.ToolTipText = StringTable2.StringTable.Lookup2(691132387 ^ 691662425);
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// Row actions start disabled and are enabled only when rows are selected.
			this.btnEdit.Enabled = false;
			this.btnEdit.Image = Resources.FolderEdit_48;
			this.btnEdit.ImageScaling = ToolStripItemImageScaling.None;
			this.btnEdit.ImageTransparentColor = Color.Magenta;
			this.btnEdit.Name = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107907777);
			this.btnEdit.Size = new Size(52, 66);
			this.btnEdit.Text = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070897866);
			this.btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnEdit.ToolTipText = StringTable2.StringTable.Lookup2(387309567 << 6 ^ -981482046);
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			this.btnDelete.Enabled = false;
			this.btnDelete.Image = Resources.FolderDelete_48;
			this.btnDelete.ImageScaling = ToolStripItemImageScaling.None;
			this.btnDelete.ImageTransparentColor = Color.Magenta;
			this.btnDelete.Name = StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491121166);
			this.btnDelete.Size = new Size(52, 66);
			this.btnDelete.Text = StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994548627);
			this.btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnDelete.ToolTipText = StringTable2.StringTable.Lookup2(-1455774207 ^ -1456300973);
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnCopy.Enabled = false;
			this.btnCopy.Image = Resources.FolderCopy_48;
			this.btnCopy.ImageScaling = ToolStripItemImageScaling.None;
			this.btnCopy.ImageTransparentColor = Color.Magenta;
			this.btnCopy.Name = StringTable2.StringTable.Lookup2(-1455774207 ^ -1456322023);
			this.btnCopy.Size = new Size(62, 66);
			this.btnCopy.Text = StringTable2.StringTable.Lookup2(~-673457799 ^ 674024132);
			this.btnCopy.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnCopy.ToolTipText = StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558915661);
			this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
			this.btnDocPrint.Enabled = false;
			this.btnDocPrint.Image = Resources.FolderPrint_48;
			this.btnDocPrint.ImageScaling = ToolStripItemImageScaling.None;
			this.btnDocPrint.ImageTransparentColor = Color.Magenta;
			this.btnDocPrint.Name = StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1849828849);
			this.btnDocPrint.Size = new Size(52, 66);
			this.btnDocPrint.Text = StringTable2.StringTable.Lookup2(2119356491 ^ 2119842615);
			this.btnDocPrint.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnDocPrint.ToolTipText = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -785322115);
			this.btnDocPrint.Click += new EventHandler(this.btnDocPrint_Click);
			this.btnSellCheckPrint.Enabled = false;
			this.btnSellCheckPrint.Image = Resources.FolderFishPrint_48;
			this.btnSellCheckPrint.ImageScaling = ToolStripItemImageScaling.None;
			this.btnSellCheckPrint.ImageTransparentColor = Color.Magenta;
			this.btnSellCheckPrint.Name = StringTable2.StringTable.Lookup2(~83055647 ^ -83607486);
			this.btnSellCheckPrint.Size = new Size(72, 66);
			this.btnSellCheckPrint.Text = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585984061);
			this.btnSellCheckPrint.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSellCheckPrint.ToolTipText = StringTable2.StringTable.Lookup2(1365481352 ^ 1365998694);
			this.btnSellCheckPrint.Click += new EventHandler(this.btnSellCheckPrint_Click);
			this.btnInvoicePrint.Enabled = false;
			this.btnInvoicePrint.Image = Resources.FolderPrintGreen_48;
			this.btnInvoicePrint.ImageScaling = ToolStripItemImageScaling.None;
			this.btnInvoicePrint.ImageTransparentColor = Color.Magenta;
			this.btnInvoicePrint.Name = StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1373465004);
			this.btnInvoicePrint.Size = new Size(60, 66);
			this.btnInvoicePrint.Text = StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1089627062);
			this.btnInvoicePrint.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnInvoicePrint.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 818459842);
			this.btnInvoicePrint.Click += new EventHandler(this.btnInvoicePrint_Click);
			this.btnSms.Enabled = false;
			this.btnSms.Image = Resources.FolderSMS_48;
			this.btnSms.ImageScaling = ToolStripItemImageScaling.None;
			this.btnSms.ImageTransparentColor = Color.Magenta;
			this.btnSms.Name = StringTable2.StringTable.Lookup2(2119356491 ^ 2119931625);
			this.btnSms.Size = new Size(75, 66);
			this.btnSms.Text = StringTable2.StringTable.Lookup2(2119356491 ^ 2119463171);
			this.btnSms.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSms.ToolTipText = StringTable2.StringTable.Lookup2(1926490467 ^ 1926934441);
			this.btnSms.Click += new EventHandler(this.toolStripButton1_Click);
			this.toolStripSeparator1.Name = StringTable2.StringTable.Lookup2(-2010080951 ^ -2009542985);
			this.toolStripSeparator1.Size = new Size(6, 69);
			this.btnSend.Enabled = false;
			this.btnSend.Image = Resources.FolderDown_48;
			this.btnSend.ImageScaling = ToolStripItemImageScaling.None;
			this.btnSend.ImageTransparentColor = Color.Magenta;
			this.btnSend.Name = StringTable2.StringTable.Lookup2(-1432625342 ^ -1433193666);
			this.btnSend.Size = new Size(62, 66);
			this.btnSend.Text = StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645209927);
			this.btnSend.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSend.ToolTipText = StringTable2.StringTable.Lookup2(1146942448 ^ 1146056708);
			this.btnSend.Click += new EventHandler(this.btnSend_Click);
			this.btnSendAccounting.Enabled = false;
			this.btnSendAccounting.Image = Resources.FolderUp_48;
			this.btnSendAccounting.ImageScaling = ToolStripItemImageScaling.None;
			this.btnSendAccounting.ImageTransparentColor = Color.Magenta;
			this.btnSendAccounting.Name = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1492318050);
			this.btnSendAccounting.Size = new Size(78, 66);
			this.btnSendAccounting.Text = StringTable2.StringTable.Lookup2(742088190 ^ 741449982);
			this.btnSendAccounting.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSendAccounting.ToolTipText = StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 31525466);
			this.btnSendAccounting.Click += new EventHandler(this.btnSendAccounting_Click);
			this.btnCancel.Enabled = false;
			this.btnCancel.Image = Resources.FolderCancel_48;
			this.btnCancel.ImageScaling = ToolStripItemImageScaling.None;
			this.btnCancel.ImageTransparentColor = Color.Magenta;
			this.btnCancel.Name = StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414307676);
			this.btnCancel.Size = new Size(64, 66);
			this.btnCancel.Text = StringTable2.StringTable.Lookup2(1334450061 ^ 1333848731);
			this.btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnCancel.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1089718134);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.toolStripSeparator2.Name = StringTable2.StringTable.Lookup2(1146942448 ^ 1146359806);
			this.toolStripSeparator2.Size = new Size(6, 69);
			this.btnBuyCheck.Enabled = false;
			this.btnBuyCheck.Image = Resources.FolderEdit_48;
			this.btnBuyCheck.ImageScaling = ToolStripItemImageScaling.None;
			this.btnBuyCheck.ImageTransparentColor = Color.Magenta;
			this.btnBuyCheck.Name = StringTable2.StringTable.Lookup2(~595789524 ^ -596682957);
			this.btnBuyCheck.Size = new Size(120, 66);
			this.btnBuyCheck.Text = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1108525897);
			this.btnBuyCheck.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnBuyCheck.ToolTipText = StringTable2.StringTable.Lookup2(-1517188674 ^ -1518196796);
			this.btnBuyCheck.Click += new EventHandler(this.toolStripButton2_Click);
			this.btnCheckPrint.Enabled = false;
			this.btnCheckPrint.Image = Resources.FolderPrintOrange_48;
			this.btnCheckPrint.ImageScaling = ToolStripItemImageScaling.None;
			this.btnCheckPrint.ImageTransparentColor = Color.Magenta;
			this.btnCheckPrint.Name = StringTable2.StringTable.Lookup2(421746434 ^ 422630328);
			this.btnCheckPrint.Size = new Size(57, 66);
			this.btnCheckPrint.Text = StringTable2.StringTable.Lookup2(-328072437 ^ -327901477);
			this.btnCheckPrint.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnCheckPrint.ToolTipText = StringTable2.StringTable.Lookup2(1442047641 ^ 1440761903);
			this.btnCheckPrint.Click += new EventHandler(this.toolStripButton3_Click);
			// The Excel button is left enabled by default; Load disables it only in finance mode.
			this.btnListViewExcel.Image = Resources.FolderExcel_48;
			this.btnListViewExcel.ImageScaling = ToolStripItemImageScaling.None;
			this.btnListViewExcel.ImageTransparentColor = Color.Magenta;
			this.btnListViewExcel.Name = StringTable2.StringTable.Lookup2(387309567 << 6 ^ -981489688);
			this.btnListViewExcel.Size = new Size(77, 66);
			this.btnListViewExcel.Text = StringTable2.StringTable.Lookup2(421746434 ^ 421914908);
			this.btnListViewExcel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnListViewExcel.ToolTipText = StringTable2.StringTable.Lookup2(357530169 ^ 356983405);
			this.btnListViewExcel.Click += new EventHandler(this.btnListViewExcel_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new Size(1243, 383);
			// Docked controls are laid out in reverse z-order, and the first control added sits at
			// the front. listView is therefore docked last and its Fill takes the space left by
			// the strips, which dock to the top and bottom by default.
			base.Controls.Add(this.listView);
			base.Controls.Add(this.statusStrip);
			base.Controls.Add(this.toolStripFilter);
			base.Controls.Add(this.toolStrip);
			base.Icon = (System.Drawing.Icon)resources.GetObject(StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237040170));
			// Lets SellCheckListForm_KeyDown see the shortcut keys even while the list or a
			// toolbar has focus.
			base.KeyPreview = true;
			base.Name = StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291681659);
			this.Text = StringTable2.StringTable.Lookup2(-764666117 ^ -764771509);
			// Load sets the filters, Activated reloads the rows and KeyDown handles the shortcuts;
			// in WinForms Load is raised before the first Activated.
			base.Activated += new EventHandler(this.SellCheckListForm_Activated);
			base.Load += new EventHandler(this.SellCheckListForm_Load);
			base.KeyDown += new KeyEventHandler(this.SellCheckListForm_KeyDown);
			// Each strip resumes and lays out before the form itself, so the form's final layout
			// uses the strips' settled sizes.
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStripFilter.ResumeLayout(false);
			this.toolStripFilter.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
    }
}
