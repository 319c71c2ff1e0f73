/*
 * A list window for one kind of financial document (received, pay, fund, harvest, income, cost,
 * creditor, debtor or wage), picked by the DocTypes value given to the constructor. The
 * constructor uses that value to set the title, the table tag, the column headers and which of the
 * nine designer columns stay. LoadDocuments then queries the rows in the chosen date range, fills
 * a string array per row in step with the remaining columns, and keeps every item in a master
 * list. FilterItems rebuilds the visible list from that master list for text search. Toolbar
 * buttons and keyboard shortcuts open add, edit, copy, print, SMS, import and check-list forms,
 * and each of them reloads the list when it succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;
using EasyAccPlusServer.Evidence;
using EasyAccPlusServer.Report;
using ValdaLor.Controls;
using ValdaLor.Classes;
using Database.Maintenance;
using DocumentImport;
using PersianDateUtilities;
using StringTable2;

namespace EasyAccPlusServer.Financial
{
	/// <summary>
	/// Every behaviour branch is keyed on docType plus the globally selected software edition, so a
	/// change to one branch usually needs the matching change in the constructor, in LoadDocuments
	/// and in the shortcut guards.
	/// </summary>
	public class FinancialListForm : LocalForm
	{
		/// <summary>
		/// Permissions for this form, resolved from formTag + "ListForm" once formTag has its final
		/// value.
		/// </summary>
		private UserAccess userAccess;

		/// <summary>
		/// Sum of the raw amount field over every loaded row, not just the filtered ones;
		/// FilterItems shows it again when the search text is empty.
		/// </summary>
		private double totalAmount;

		private DocTypes docType;

		/// <summary>
		/// Check id passed in by the caller; when nonzero for Received or Pay, Load narrows the
		/// query to that check.
		/// </summary>
		private int checkId;

		/// <summary>
		/// Master copy of all loaded rows. The ListView holds only the subset that passes the
		/// search, so filtering never needs a new query.
		/// </summary>
		private List<ListViewItem> allItems = new List<ListViewItem>();

		/// <summary>
		/// Table and field prefix spliced into every SQL string and the permission tag; every
		/// DocTypes case in the constructor overwrites this initial value.
		/// </summary>
		private string formTag = "2prmty";

		private string factorKey = "";

		/// <summary>
		/// SQL fragment appended to the list query between fixed pieces. It is empty unless the
		/// form was opened for one check.
		/// </summary>
		private string extraFilter = "";

		/// <summary>
		/// Reused buffer for SMSButton; cleared at the start of each send.
		/// </summary>
		private List<SMSMessage> smsMessages = new List<SMSMessage>();

		private IContainer components;

		private ToolStrip mainToolStrip;

		private ToolStripButton newButton;

		private ToolStripButton editButton;

		private ToolStripButton deleteButton;

		private ListView documentsListView;

		private ColumnHeader numberColumn;

		private ColumnHeader dateColumn;

		private ColumnHeader amountColumn;

		private StatusStrip statusStrip;

		private ToolStripStatusLabel countCaptionLabel;

		private ColumnHeader accountColumn;

		private ToolStripStatusLabel countLabel;

		private ToolStrip searchToolStrip;

		private ToolStripLabel searchLabel;

		private ToolStripTextBox searchTextBox;

		private ToolStripButton refreshButton;

		private ColumnHeader counterAccountColumn;

		private ToolStripLabel fromDateLabel;

		private ToolStripLabel toDateLabel;

		private ColumnHeader descriptionColumn;

		private ToolStripLabel rangeLabel;

		private ToolStripComboBox rangeComboBox;

		private ColumnHeader accountTypeColumn;

		private ToolStripButton printButton;

		private ToolStripButton thermalPrintButton;

		private ValdaLor.ToolStripEasyDateTime fromDatePicker;

		private ValdaLor.ToolStripEasyDateTime toDatePicker;

		private ToolStripStatusLabel spacerLabel;

		private ToolStripStatusLabel totalLabel;

		private ToolStripButton groupAddButton;

		private ToolStripButton smsButton;

		private ToolStripButton itemsPrintButton;

		private ToolStripButton searchButton;

		private ToolStripLabel searchHintLabel;

		private ToolStripButton toggleToolbarButton;

		private ToolStripButton autoSizeButton;

		private ToolStripButton checkListButton;

		private ColumnHeader checkColumn;

		private ToolStripStatusLabel filterSpacerLabel;

		private ToolStripStatusLabel filterLabel;

		private ToolStripButton importButton;

		private ColumnHeader operationColumn;

		private ToolStripButton copyButton;

		private ToolStripButton summaryButton;

		/// <summary>
		/// fm selects the document kind, fID is an optional check id (0 for none), and fs is a
		/// factor key used only when fID is nonzero.
		/// </summary>
		public FinancialListForm(DocTypes fm, int fID, string fs)
		{
			this.InitializeComponent();
			ControlTools.SetFormFont(this);
			if (Utils.DisplayData.ToolbarImageSize == 1)
			{
				ControlTools.SetToolStripImage(this.mainToolStrip);
			}
			this.docType = fm;
			this.checkId = fID;
			this.factorKey = fs;
			// Designer column order is 0 number, 1 account, 2 date, 3 amount, 4 account type, 5
			// counter account, 6 description, 7 check, 8 operation. Header renames below use these
			// original indexes, so they must run before any RemoveAt.
			Utils.EditListViewCurrency(ref this.documentsListView);
			switch (this.docType)
			{
			case DocTypes.Received:
				this.Text = "سند دریافت";
				this.formTag = "Receive";
				documentsListView.Columns[1].Text = "حساب دریافت کننده";
				documentsListView.Columns[5].Text = "حساب پرداخت کننده";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.down_48;
				checkListButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderDown_48;
				if (Utils.DisplayData.ToolbarImageSize == 1)
				{
					checkListButton.Image = global::EasyAccPlusServer.Properties.Resources.Down_16;
				}
				// The operation column (index 8) is filled by LoadDocuments only for the
				// Accounting, AccountingPlus and AS editions, so other editions remove it here to
				// keep the array and the columns the same length.
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					documentsListView.Columns.RemoveAt(8);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
				{
					Utils.TextReplace(this, "مربوط به", "مربوط به بورسیه");
					Utils.TextReplace(this, "دریافت", "ورود");
					itemsPrintButton.Enabled = (itemsPrintButton.Visible = false);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
					documentsListView.Columns.RemoveAt(8);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				// Hides the check-list button when the user lacks Add rights on a related
				// permission tag.
				if (!UserAccess.GetFromTag(StringTable.Lookup2(742088190 ^ 741933094)).HasAccess(AccessRules.Add, false))
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				break;
			case DocTypes.Pay:
				this.Text = "سند پرداخت";
				this.formTag = "Pay";
				documentsListView.Columns[1].Text = "حساب پرداخت کننده";
				documentsListView.Columns[5].Text = "حساب دریافت کننده";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.up_48;
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					documentsListView.Columns.RemoveAt(8);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
				{
					Utils.TextReplace(this, "مربوط به", "مربوط به شماره قبض");
					Utils.TextReplace(this, "پرداخت", "خروج");
					itemsPrintButton.Enabled = (itemsPrintButton.Visible = false);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
					documentsListView.Columns.RemoveAt(8);
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				if (!UserAccess.GetFromTag(StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491638468)).HasAccess(AccessRules.Add, false))
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				break;
			case DocTypes.Fund:
				this.Text = "صندوق داری";
				this.formTag = "Fund";
				documentsListView.Columns[1].Text = "عنوان حساب محو شونده";
				documentsListView.Columns[5].Text = "عنوان حساب منتقل شونده";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.down_48;
				checkListButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderDown_48;
				if (Utils.DisplayData.ToolbarImageSize == 1)
				{
					checkListButton.Image = global::EasyAccPlusServer.Properties.Resources.Down_16;
				}
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				// Fund, Harvest, Income and Cost always drop the operation column, because
				// LoadDocuments fills it only for Received and Pay.
				documentsListView.Columns.RemoveAt(8);
				if (!UserAccess.GetFromTag(StringTable.Lookup2(-247109128 ^ -246991840)).HasAccess(AccessRules.Add, false))
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				break;
			case DocTypes.Harvest:
				this.Text = "سند برداشت";
				this.formTag = "Harvest";
				documentsListView.Columns[1].Text = "حساب برداشت کننده";
				documentsListView.Columns[5].Text = "حساب واریزی";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.up_48;
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				documentsListView.Columns.RemoveAt(8);
				if (!UserAccess.GetFromTag(StringTable.Lookup2(227547877 >> 5 ^ 7265635)).HasAccess(AccessRules.Add, false))
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				break;
			case DocTypes.Income:
				this.Text = "سند درآمد";
				this.formTag = "Income";
				documentsListView.Columns[1].Text = "عنوان حساب";
				documentsListView.Columns[0].Text = "شماره حساب";
				documentsListView.Columns[5].Text = "عنوان طرف حساب";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.Income_64;
				checkListButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderDown_48;
				if (Utils.DisplayData.ToolbarImageSize == 1)
				{
					checkListButton.Image = global::EasyAccPlusServer.Properties.Resources.Down_16;
				}
				this.smsButton.Visible = (this.smsButton.Enabled = false);
				this.groupAddButton.Visible = (this.groupAddButton.Enabled = false);
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				documentsListView.Columns.RemoveAt(8);
				if (!UserAccess.GetFromTag(StringTable.Lookup2(-729601527 ^ -729712687)).HasAccess(AccessRules.Add, false))
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				break;
			case DocTypes.Cost:
				this.Text = "سند هزینه";
				this.formTag = "Cost";
				documentsListView.Columns[1].Text = "عنوان حساب";
				documentsListView.Columns[0].Text = "شماره حساب";
				documentsListView.Columns[5].Text = "عنوان طرف حساب";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.Cost_48;
				this.smsButton.Visible = (this.smsButton.Enabled = false);
				this.groupAddButton.Visible = (this.groupAddButton.Enabled = false);
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				documentsListView.Columns.RemoveAt(8);
				if (!UserAccess.GetFromTag(StringTable.Lookup2(-1627274707 << 2 ^ 2080724224)).HasAccess(AccessRules.Add, false))
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				break;
			case DocTypes.Creditor:
				this.Text = "بستانکاران";
				this.formTag = "Creditor";
				documentsListView.Columns[1].Text = "عنوان حساب";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.Person_Green_16;
				this.printButton.Visible = (this.printButton.Enabled = false);
				this.thermalPrintButton.Visible = (this.thermalPrintButton.Enabled = false);
				this.checkListButton.Visible = (this.checkListButton.Enabled = false);
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				// Indexes shift after each removal: the first two calls drop account type and then
				// counter account, leaving description at 4, check at 5 and operation at 6. The
				// next two calls drop check and then operation. The result is five columns:
				// number, account, date, amount, description.
				documentsListView.Columns.RemoveAt(4);
				documentsListView.Columns.RemoveAt(4);
				documentsListView.Columns.RemoveAt(5);
				documentsListView.Columns.RemoveAt(5);
				// The designer creates this button hidden and disabled, so only Creditor and
				// Debtor ever show it.
				this.summaryButton.Enabled = (this.summaryButton.Visible = true);
				break;
			case DocTypes.Debtor:
				this.Text = "بدهکاران";
				this.formTag = "Debtor";
				documentsListView.Columns[1].Text = "عنوان حساب";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.Person_Red_16;
				this.printButton.Visible = (this.printButton.Enabled = false);
				this.thermalPrintButton.Visible = (this.thermalPrintButton.Enabled = false);
				this.checkListButton.Visible = (this.checkListButton.Enabled = false);
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan)
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				documentsListView.Columns.RemoveAt(4);
				documentsListView.Columns.RemoveAt(4);
				documentsListView.Columns.RemoveAt(5);
				documentsListView.Columns.RemoveAt(5);
				this.summaryButton.Enabled = (this.summaryButton.Visible = true);
				break;
			case DocTypes.Wage:
				this.Text = "محاسب حقوق و دستمزد";
				this.formTag = "Wage";
				documentsListView.Columns[1].Text = "حساب پرداخت کننده";
				documentsListView.Columns[5].Text = "عنوان حساب";
				base.Icon = global::EasyAccPlusServer.Properties.Resources.up_48;
				documentsListView.Columns.RemoveAt(8);
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Salary || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.SalaryPlus)
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
					this.smsButton.Enabled = (this.smsButton.Visible = false);
					this.itemsPrintButton.Enabled = (this.itemsPrintButton.Visible = false);
					this.printButton.Enabled = (this.printButton.Visible = false);
					this.thermalPrintButton.Enabled = (this.thermalPrintButton.Visible = false);
					this.importButton.Enabled = (this.importButton.Visible = false);
					// After the operation column goes, these two calls remove account type and
					// counter account. That leaves six columns, which matches LoadDocuments
					// skipping those two fields for the salary editions.
					documentsListView.Columns.RemoveAt(4);
					documentsListView.Columns.RemoveAt(4);
				}
				if (!UserAccess.GetFromTag(StringTable.Lookup2(244919069 ^ 245069481)).HasAccess(AccessRules.Add, false))
				{
					this.checkListButton.Enabled = (this.checkListButton.Visible = false);
				}
				break;
			}
			// Must follow the switch, since each case writes formTag first.
			this.userAccess = UserAccess.GetFromTag(this.formTag + "ListForm");
		}

		private void FinancialListForm_Load(object sender, EventArgs e)
		{
			// Index 0 makes the range handler do nothing, so the seven-day default set next
			// stands.
			this.rangeComboBox.SelectedIndex = 0;
			this.fromDatePicker.Value = DateTime.Today.AddDays(-7.0);
			this.toDatePicker.Value = DateTime.Today;
			if (Utils.DisplayData.DateLanguage == 1)
			{
				this.fromDatePicker.UsePersianFormat = false;
				this.toDatePicker.UsePersianFormat = false;
			}
			if (this.docType == DocTypes.Received || this.docType == DocTypes.Pay)
			{
				if (this.checkId != 0)
				{
					// Setting index 7, the last range entry, raises
					// rangeComboBox_SelectedIndexChanged, which passes 7 to Utils.SetDates and may
					// replace the dates just set.
					this.rangeComboBox.SelectedIndex = 7;
					// Narrows the query to documents of this factor type tied to the given check.
					// New, group add and import are then disabled, so nothing can be added under
					// this filtered view.
					this.extraFilter = "and dr_cr_cost=" + Finance.GetFactorType(this.factorKey) + " and cheq_id=" + this.checkId + " ";
					this.filterSpacerLabel.Visible = (this.filterLabel.Visible = true);
					this.filterLabel.Text = "بر اساس چک " + Finance.GetFactorName(this.factorKey) + " شماره " + this.checkId;
					this.newButton.Enabled = (this.groupAddButton.Enabled = (this.importButton.Enabled = false));
				}
			}
		}

		private void LoadDocuments()
		{
			// Hiding the list while it is refilled avoids redrawing on every added row.
			this.documentsListView.Visible = false;
			DateTime? value = this.fromDatePicker.Value;
			DateTime? value2 = this.toDatePicker.Value;
			this.documentsListView.Items.Clear();
			this.allItems.Clear();
			this.totalAmount = 0.0;
			Utils.OpenConnection();
			// The query is a fixed prefix, the per-type select clause, a middle piece, the
			// optional extraFilter and a suffix. GetDateCmd binds the two picker values under one
			// parameter name.
			OleDbDataReader oleDbDataReader = Utils.GetDateCmd(StringTable.Lookup2(1575019971 ^ 510898963 ^ 1134167064) + this.BuildSelectClause() + StringTable.Lookup2(-2031213979 - -1845085182 ^ -185682801) + this.extraFilter + StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125041522), StringTable.Lookup2(-1149881379 ^ -1149437439), value, value2).ExecuteReader();
			while (oleDbDataReader.Read())
			{
				int num = 0;
				// One slot per column left by the constructor. num moves forward only for fields
				// actually written, so each value lands in the column with the same index.
				string[] array = new string[this.documentsListView.Columns.Count];
				array[num++] = oleDbDataReader[StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491075620)].ToString();
				array[num++] = oleDbDataReader[StringTable.Lookup2(-794325316 ^ -793949952)].ToString();
				array[num++] = PersianDateHelper.FormatDateForDisplay(DateTime.Parse(oleDbDataReader[StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125550956)].ToString()));
				array[num++] = Utils.ToNumberStringList(double.Parse(oleDbDataReader[StringTable.Lookup2(1073497069 ^ 1073122209)].ToString()), true);
				// Mirrors the constructor: salary editions and Creditor/Debtor removed the
				// account-type and counter-account columns, so those fields are skipped here.
				if (AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Salary && AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.SalaryPlus && this.docType != DocTypes.Creditor && this.docType != DocTypes.Debtor)
				{
					array[num++] = this.GetAccountTypeName(oleDbDataReader[StringTable.Lookup2(1728190951 ^ 1728634417)].ToString());
					array[num++] = oleDbDataReader[StringTable.Lookup2(1655295272 ^ 1654852312)].ToString();
				}
				array[num++] = oleDbDataReader[StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414910768)].ToString().Replace(Environment.NewLine, " ");
				if (this.docType != DocTypes.Creditor && this.docType != DocTypes.Debtor)
				{
					array[num++] = oleDbDataReader[StringTable.Lookup2(65346761 >> 1 ^ 33048136)].ToString();
				}
				// Only Received/Pay in the accounting editions keep the operation column. When the
				// field is empty the last slot stays null and the cell shows blank.
				if ((AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS) && (this.docType == DocTypes.Received || this.docType == DocTypes.Pay) && oleDbDataReader[StringTable.Lookup2(-884483533 + -407305430 ^ -1291220485)].ToString() != "")
				{
					array[num++] = Finance.GetFactorName(oleDbDataReader[StringTable.Lookup2(357530169 ^ 356920991)].ToString()) + " " + oleDbDataReader[StringTable.Lookup2(-1612147698 ^ -1612589146)].ToString();
				}
				ListViewItem listViewItem = new ListViewItem(array);
				// The document id is unboxed straight to int, so the id field must come back as an
				// int. Edit, delete, print and SMS all read it back from Tag.
				listViewItem.Tag = (int)oleDbDataReader[StringTable.Lookup2(-2028777786 >> 6 ^ -32077201)];
				this.allItems.Add(listViewItem);
				this.documentsListView.Items.Add(listViewItem);
				// The total uses the raw field, not the display text in column 3.
				this.totalAmount += double.Parse(oleDbDataReader[StringTable.Lookup2(-1326812496 ^ -1327449348)].ToString());
			}
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			this.totalLabel.Text = "جمع " + Utils.ToNumberStringList(this.totalAmount, true) + " " + CurrencyLabel.Currency;
			this.countLabel.Text = this.documentsListView.Items.Count.ToString();
			// Items.Clear dropped the selection, so every selection-dependent button is disabled
			// until the user picks a row again.
			this.deleteButton.Enabled = (this.editButton.Enabled = (this.copyButton.Enabled = (this.smsButton.Enabled = (this.printButton.Enabled = (this.thermalPrintButton.Enabled = (this.itemsPrintButton.Enabled = (this.checkListButton.Enabled = false)))))));
			this.documentsListView.Visible = true;
			// Above the SearchCount limit, typing no longer filters live (see
			// searchTextBox_TextChanged), so the explicit search button and its hint appear. A
			// limit of 0 turns this off.
			if (Utils.DisplayData.SearchCount > 0 && this.allItems.Count > Utils.DisplayData.SearchCount)
			{
				this.searchHintLabel.Visible = (this.searchButton.Visible = true);
			}
			else
			{
				this.searchHintLabel.Visible = (this.searchButton.Visible = false);
			}
			// Keeps the previous search applied after a reload.
			if (!String.IsNullOrEmpty(this.searchTextBox.Text))
			{
				this.FilterItems();
			}
			// An AutoSizeList setting of 2 leaves column widths as the user set them.
			if (Utils.DisplayData.AutoSizeList != 2)
			{
				ControlTools.ListAutoSizeColumns(this.documentsListView);
			}
		}

		/// <summary>
		/// Builds the column list of the query by putting formTag between fixed fragments, so every
		/// field is qualified by this form's table. Received and Pay share one shape, as do
		/// Fund/Harvest, Income/Cost and Creditor/Debtor, and Wage has a separate shape for the
		/// salary editions. A type not listed returns an empty string.
		/// </summary>
		private string BuildSelectClause()
		{
			string result = "";
			switch (this.docType)
			{
			case DocTypes.Received:
			case DocTypes.Pay:
				result = StringTable.Lookup2(1073497069 ^ 1072584643) + this.formTag + StringTable.Lookup2(~1937898827 ^ -1939073336) + this.formTag + StringTable.Lookup2(1585647607 ^ 1586567787) + this.formTag + StringTable.Lookup2(-575178223 ^ -576361449) + this.formTag + StringTable.Lookup2(1038698295 ^ 1039880515) + this.formTag + StringTable.Lookup2(1107389721 ^ 1108572797) + this.formTag + StringTable.Lookup2(~83055647 ^ -81871828) + this.formTag + StringTable.Lookup2(1038698295 ^ 1038324963) + this.formTag + StringTable.Lookup2(573681882 << 4 ^ 588372398) + this.formTag + StringTable.Lookup2(491623126 - -305845115 ^ 798654133);
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Bourse)
				{
					// Finance, Loan and Bourse swap two fragments of the shared Received/Pay
					// clause instead of using a separate clause.
					result = result.Replace(StringTable.Lookup2(380356943 ^ 379756009), StringTable.Lookup2(-464329321 + 1110244882 ^ 644741785)).Replace(StringTable.Lookup2(387941899 ^ 387368355), StringTable.Lookup2(351298583 << 5 ^ -1642161230));
				}
				break;
			case DocTypes.Fund:
			case DocTypes.Harvest:
				result = StringTable.Lookup2(-1170450040 ^ -1171370586) + this.formTag + StringTable.Lookup2(-442908773 ^ -443831321) + this.formTag + StringTable.Lookup2(-575178223 ^ -576360563) + this.formTag + StringTable.Lookup2(-664621423 ^ -663701353) + this.formTag + StringTable.Lookup2(1488330827 ^ -2052301730 ^ -586651039) + this.formTag + StringTable.Lookup2(1984809768 ^ 1985993804) + this.formTag + StringTable.Lookup2(-794325316 ^ -793405492) + this.formTag + StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491193342) + this.formTag + StringTable.Lookup2(686290097 + 1045331550 ^ 1732028161) + this.formTag + StringTable.Lookup2(-794325316 ^ -793405864);
				break;
			case DocTypes.Income:
			case DocTypes.Cost:
				result = StringTable.Lookup2(1814884123 ^ 1816066869) + this.formTag + StringTable.Lookup2(-139598377 - -700042719 ^ 561359148) + this.formTag + StringTable.Lookup2(-729601527 ^ -728682253) + this.formTag + StringTable.Lookup2(-1348755488 + 1192421019 ^ -155411093) + this.formTag + StringTable.Lookup2(2119356491 ^ 2118174167) + this.formTag + StringTable.Lookup2(-1348755488 + 1192421019 ^ -155414403) + this.formTag + StringTable.Lookup2(-581114260 << 3 ^ -353032940) + this.formTag + StringTable.Lookup2(~-673457799 ^ 674640354) + this.formTag + StringTable.Lookup2(-1455774207 ^ -1456947343) + this.formTag + StringTable.Lookup2(~1660557078 ^ -1659946179) + this.formTag + StringTable.Lookup2(1334450061 ^ 1335364621) + this.formTag + StringTable.Lookup2(1442047641 ^ 1440873807) + this.formTag + StringTable.Lookup2(357530169 ^ 358441419) + this.formTag + StringTable.Lookup2(~-426912845 ^ 425734220) + this.formTag + StringTable.Lookup2(~595789524 ^ -596712495) + this.formTag + StringTable.Lookup2(334087815 << 3 ^ -1621350354);
				break;
			case DocTypes.Creditor:
			case DocTypes.Debtor:
				result = StringTable.Lookup2(-1326812496 ^ -1325898082) + this.formTag + StringTable.Lookup2(41454543 + -1413993817 ^ -1373462006) + this.formTag + StringTable.Lookup2(9031849 ^ 10208565) + this.formTag + StringTable.Lookup2(348852848 ^ 349766774) + this.formTag + StringTable.Lookup2(-794325316 ^ -793406828) + this.formTag + StringTable.Lookup2(889421835 ^ 889900601) + this.formTag + StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1597144953);
				break;
			case DocTypes.Wage:
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Salary || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.SalaryPlus)
				{
					result = StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414336276) + this.formTag + StringTable.Lookup2(~1660557078 ^ -1659372395) + this.formTag + StringTable.Lookup2(-581114260 << 3 ^ -353032452) + this.formTag + StringTable.Lookup2(-1612147698 ^ -1610972664) + this.formTag + StringTable.Lookup2(-1902196576 >> 5 ^ -60366559) + this.formTag + StringTable.Lookup2(867187413 ^ 866264959) + this.formTag + StringTable.Lookup2(-412943771 >> 3 ^ -52096642) + this.formTag + StringTable.Lookup2(297763347 ^ 296590071);
				}
				else
				{
					result = StringTable.Lookup2(-1420702437 << 6 ^ -731819282) + this.formTag + StringTable.Lookup2(387941899 ^ 386765431) + this.formTag + StringTable.Lookup2(-1457249936 ^ -1456065300) + this.formTag + StringTable.Lookup2(-794325316 ^ -793405254) + this.formTag + StringTable.Lookup2(686290097 + 1045331550 ^ 1730438523) + this.formTag + StringTable.Lookup2(-1170450040 ^ -1171370260) + this.formTag + StringTable.Lookup2(-1116577348 ^ -1117751092) + this.formTag + StringTable.Lookup2(2119356491 ^ 2119697311) + this.formTag + StringTable.Lookup2(-118033059 ^ -117694125) + this.formTag + StringTable.Lookup2(1146942448 ^ 1146022676);
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Turns a stored account-type code into its label: "1" to "4" each map to one label, and
		/// any other value, null text included, gives an empty cell.
		/// </summary>
		private string GetAccountTypeName(string value)
		{
			if (value == "1")
			{
				return "بدهکار";
			}
			if (value == "2")
			{
				return "بستانکار";
			}
			if (value == "3")
			{
				return "حسابدار";
			}
			if (value == "4")
			{
				return "تفصیلی";
			}
			return "";
		}

		private void documentsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.documentsListView.SelectedItems.Count > 0)
			{
				// The check-list button is turned on only when column 4 holds one specific label.
				// It stays hidden for the types whose constructor hid it, because only Enabled
				// changes here.
				this.deleteButton.Enabled = (this.editButton.Enabled = (this.copyButton.Enabled = (this.smsButton.Enabled = (this.printButton.Enabled = (this.thermalPrintButton.Enabled = (this.itemsPrintButton.Enabled = true))))));
				if (this.documentsListView.SelectedItems[0].SubItems[4].Text == "سیستمی")
				{
					this.checkListButton.Enabled = true;
				}
			}
			else
			{
				this.deleteButton.Enabled = (this.editButton.Enabled = (this.copyButton.Enabled = (this.smsButton.Enabled = (this.printButton.Enabled = (this.thermalPrintButton.Enabled = (this.itemsPrintButton.Enabled = (this.checkListButton.Enabled = false)))))));
			}
		}

		private void documentsListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The first header click creates the comparer and later clicks only change its column,
			// so the comparer keeps its state between clicks.
			if (this.documentsListView.ListViewItemSorter == null)
			{
				this.documentsListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
			}
			else
			{
				((ListViewItemComparer)this.documentsListView.ListViewItemSorter).UpdateComparer(e.Column);
			}
			this.documentsListView.Sort();
		}

		private void newButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Add, true))
			{
				return;
			}
			// Every path through the switch replaces this form. Types without their own case, Wage
			// included, use the default branch.
			Form form = new ReceiveAddForm(0, "0qp3r6");
			switch (this.docType)
			{
			case DocTypes.Received:
				form = new ReceiveAddForm(0, "dd");
				break;
			case DocTypes.Pay:
				form = new PayAddForm(0, "pmpm");
				break;
			case DocTypes.Fund:
				form = new FundAddForm(0, "fpfp");
				break;
			case DocTypes.Harvest:
				form = new HarvestAddForm(0, "hrhr");
				break;
			case DocTypes.Income:
				form = new IncomeAddForm(0, "iiin");
				break;
			case DocTypes.Cost:
				form = new CostAddForm(0, "cccc");
				break;
			case DocTypes.Creditor:
				form = new CreditorAddForm(0, "crcr");
				break;
			default:
				form = new DebtorAddForm(0, "dbdb");
				break;
			}
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.LoadDocuments();
			}
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Edit, true))
			{
				return;
			}
			// Runs on double-click too, and reads the first selected row's id from Tag.
			int tid = (int)this.documentsListView.SelectedItems[0].Tag;
			Form form = new ReceiveAddForm(tid, "f9wjdo");
			switch (this.docType)
			{
			case DocTypes.Received:
				form = new ReceiveAddForm(tid, "dd");
				break;
			case DocTypes.Pay:
				form = new PayAddForm(tid, "pmpm");
				break;
			case DocTypes.Fund:
				form = new FundAddForm(tid, "fpfp");
				break;
			case DocTypes.Harvest:
				form = new HarvestAddForm(tid, "hrhr");
				break;
			case DocTypes.Income:
				form = new IncomeAddForm(tid, "pmpm");
				break;
			case DocTypes.Cost:
				form = new CostAddForm(tid, "cccc");
				break;
			case DocTypes.Creditor:
				form = new CreditorAddForm(tid, "crcr");
				break;
			default:
				form = new DebtorAddForm(tid, "dbdb");
				break;
			}
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.LoadDocuments();
			}
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Delete, true))
			{
				return;
			}
			if (MessageBoxFa.Show("آیا می خواهید سند انتخاب شده حذف شود ؟", "2xwnmt", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
			{
				Utils.OpenConnection();
				// Deletes each selected row in turn through the one connection opened above.
				for (int i = 0; i < this.documentsListView.SelectedItems.Count; i++)
				{
					int num = (int)this.documentsListView.SelectedItems[i].Tag;
					DatabaseHelper.ExecuteNonQuery2(StringTable.Lookup2(1883453594 ^ 1883608370) + this.formTag + " WHERE " + this.formTag + StringTable.Lookup2(-118033059 ^ -118455399) + num);
					// Rows whose column 4 has the same label that enables the check-list button
					// also have their linked check records removed under the same tag and id.
					if (this.documentsListView.SelectedItems[i].SubItems[4].Text == "سیستمی")
					{
						Check.CheckDelete(this.formTag, num);
					}
				}
				// Closes the connection once after all deletions, then reloads so the totals and
				// count are right again.
				DatabaseHelper.MainConnection.Close();
				this.LoadDocuments();
			}
		}

		private void searchTextBox_TextChanged(object sender, EventArgs e)
		{
			// Live filtering runs only while the loaded row count is at or below SearchCount, or
			// when that limit is 0; larger lists wait for searchButton.
			if (Utils.DisplayData.SearchCount > 0 && this.allItems.Count > Utils.DisplayData.SearchCount)
			{
				return;
			}
			this.FilterItems();
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
			// Reloading first reapplies the old text. Clearing it afterwards raises TextChanged,
			// which restores the full list when live filtering is allowed.
			this.LoadDocuments();
			this.searchTextBox.Text = "";
		}

		private void rangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 leaves the pickers alone. Other indexes start both dates at today and let
			// Utils.SetDates adjust them by ref.
			if (this.rangeComboBox.SelectedIndex > 0)
			{
				DateTime? value = DateTime.Today;
				DateTime? value2 = DateTime.Today;
				Utils.SetDates(this.rangeComboBox.SelectedIndex, ref value, ref value2);
				this.fromDatePicker.Value = value;
				this.toDatePicker.Value = value2;
			}
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// Prints the first selected document in A5 layout, with docType mapped to the finance
			// type the print form expects.
			new FinancialPrintForm((int)this.documentsListView.SelectedItems[0].Tag, PrintTypes.A5, DatabaseHelper.ToFinanceType(this.docType)).ShowDialog();
		}

		private void thermalPrintButton_Click(object sender, EventArgs e)
		{
			new FinancialPrintForm((int)this.documentsListView.SelectedItems[0].Tag, PrintTypes.Thermal, DatabaseHelper.ToFinanceType(this.docType)).ShowDialog();
		}

		private void FinancialListForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees keys before the list. F5 clears the text first,
			// so LoadDocuments finds an empty search and shows every row.
			if (e.KeyCode == Keys.F5)
			{
				this.searchTextBox.Text = "";
				this.LoadDocuments();
			}
			else if (e.Control && e.KeyCode == Keys.N)
			{
				this.newButton_Click(sender, e);
			}
			else if (e.Control && e.KeyCode == Keys.G)
			{
				// Shortcuts call the click handlers directly, so each guard repeats the docType
				// rule that hid the matching button.
				if (this.docType != DocTypes.Cost && this.docType != DocTypes.Income)
				{
					this.groupAddButton_Click(sender, e);
				}
			}
			else if (e.Control && e.KeyCode == Keys.X)
			{
				if (this.docType != DocTypes.Cost && this.docType != DocTypes.Income)
				{
					this.importButton_Click(sender, e);
				}
			}
			else if (e.Control && e.KeyCode == Keys.V)
			{
				if (this.docType == DocTypes.Debtor || this.docType == DocTypes.Creditor)
				{
					this.summaryButton_Click(sender, e);
				}
			}
			else if (e.Control && e.KeyCode == Keys.F)
			{
				this.searchTextBox.Focus();
			}
			// This block is separate from the chain above, so shortcuts needing a selection only
			// run while a row is selected.
			if (this.documentsListView.SelectedItems.Count > 0)
			{
				if (e.Control && e.KeyCode == Keys.E)
				{
					this.editButton_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.D)
				{
					this.deleteButton_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.C)
				{
					this.copyButton_Click(sender, e);
				}
				else if (e.Control && e.KeyCode == Keys.P)
				{
					if (this.docType != DocTypes.Creditor && this.docType != DocTypes.Debtor)
					{
						this.printButton_Click(sender, e);
					}
				}
				else if (e.Control && e.KeyCode == Keys.Q)
				{
					if (this.docType != DocTypes.Creditor && this.docType != DocTypes.Debtor)
					{
						this.thermalPrintButton_Click(sender, e);
					}
				}
				else if (e.Control && e.KeyCode == Keys.R)
				{
					if (AppState.ProgramSettings.SelectedSoftware != Constants.Softwares.Bourse)
					{
						this.itemsPrintButton_Click(sender, e);
					}
				}
				else if (e.Control && e.KeyCode == Keys.M)
				{
					if (this.docType != DocTypes.Cost && this.docType != DocTypes.Income)
					{
						this.smsButton_Click(sender, e);
					}
				}
				else if (e.Control && e.KeyCode == Keys.K && this.docType != DocTypes.Creditor && this.docType != DocTypes.Debtor)
				{
					this.checkListButton_Click(sender, e);
				}
			}
		}

		private void groupAddButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Add, true))
			{
				return;
			}
			Form form = new ReceiveAddGroupForm();
			switch (this.docType)
			{
			case DocTypes.Received:
				form = new ReceiveAddGroupForm();
				break;
			case DocTypes.Pay:
				form = new PayAddGroupForm();
				break;
			case DocTypes.Fund:
				form = new FundAddGroupForm();
				break;
			case DocTypes.Harvest:
				form = new HarvestAddGroupForm();
				break;
			case DocTypes.Creditor:
				form = new CreditorAddGroupForm();
				break;
			default:
				form = new DebtorAddGroupForm();
				break;
			}
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.LoadDocuments();
			}
		}

		private void smsButton_Click(object sender, EventArgs e)
		{
			// Picks the SMS template whose ID equals the section number mapped from docType; see
			// IsCurrentSmsSection.
			SMSSection smsSection = Array.Find(AppState.ProgramSettings.SmsSections, new Predicate<SMSSection>(this.IsCurrentSmsSection));
			this.smsMessages.Clear();
			string text = "";
			for (int i = 0; i < this.documentsListView.SelectedItems.Count; i++)
			{
				// Builds one id condition per selected row, each joined to the next by a fixed
				// fragment. Needs at least one selected row, or the Substring below gets a
				// negative length.
				text = text + this.formTag + StringTable.Lookup2(-1078188147 ^ -1078308535) + this.documentsListView.SelectedItems[i].Tag + StringTable.Lookup2(-1761139742 ^ -1761165856);
			}
			// Drops the last three characters of the assembled condition before it goes into the
			// query.
			text = text.Substring(0, text.Length - 3);
			Utils.OpenConnection();
			string cmdText = StringTable.Lookup2(1818851914 >> 1 ^ 910032587) + this.formTag + StringTable.Lookup2(889421835 ^ 889226959) + this.formTag + StringTable.Lookup2(1655295272 ^ 1655360794) + this.formTag + StringTable.Lookup2(1728190951 ^ 1728125347) + this.formTag + StringTable.Lookup2(-1489958871 ^ -1490872581) + this.formTag + StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926545075) + this.formTag + StringTable.Lookup2(-1326812496 ^ -1327454530) + this.formTag + StringTable.Lookup2(1146942448 ^ 1146466578) + text;
			if (this.docType == DocTypes.Creditor || this.docType == DocTypes.Debtor)
			{
				// Creditor and Debtor read from a shorter field list. This is why the mobile and
				// description placeholders are left out for them below.
				cmdText = StringTable.Lookup2(-1420702437 << 6 ^ -730200786) + this.formTag + StringTable.Lookup2(~-1844887625 ^ 1844823692) + this.formTag + StringTable.Lookup2(387309567 << 6 ^ -982188046) + this.formTag + StringTable.Lookup2(-1199303703 ^ -1198696795) + this.formTag + StringTable.Lookup2(-700508925 << 3 ^ -1309545798) + this.formTag + StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087214943) + text;
			}
			OleDbDataReader oleDbDataReader = new OleDbCommand(cmdText, DatabaseHelper.MainConnection).ExecuteReader();
			while (oleDbDataReader.Read())
			{
				// When this field is empty the message is queued with an empty body and no
				// template is applied.
				if (oleDbDataReader[StringTable.Lookup2(228443958 ^ 228573714)].ToString() == "")
				{
					this.smsMessages.Add(new SMSMessage(oleDbDataReader[StringTable.Lookup2(-1834888706 ^ -1834804462)].ToString().Trim(), oleDbDataReader[StringTable.Lookup2(351298583 << 5 ^ -1643214908)].ToString(), ""));
					continue;
				}
				// Fills template placeholders from the row. A placeholder whose field is not read
				// stays in the text as written.
				string body = smsSection.Text;
				body = body.Replace("{acc_title}", oleDbDataReader[StringTable.Lookup2(1878420041 ^ 1878290203)].ToString());
				body = body.Replace("{doc_num}", oleDbDataReader[StringTable.Lookup2(1146942448 ^ 1147074202)].ToString());
				body = body.Replace("{dr_or_cr}", oleDbDataReader[StringTable.Lookup2(~1937898827 ^ -1938028778)].ToString());
				// Date and amount are read by formTag-prefixed names; the date must be a DateTime
				// because it is cast directly.
				body = body.Replace("{doc_date}", PersianDateHelper.FormatDateForDisplay((DateTime)oleDbDataReader[this.formTag + StringTable.Lookup2(-761878056 >> 2 ^ -190608490)]));
				body = body.Replace("{doc_amount}", Utils.ToNumberString(double.Parse(oleDbDataReader[this.formTag + StringTable.Lookup2(-2070451564 ^ -2070864824)].ToString()), true));
				body = body.Replace("{tel}", oleDbDataReader[this.formTag + StringTable.Lookup2(-1761139742 ^ -1760665474)].ToString());
				if (this.docType != DocTypes.Creditor && this.docType != DocTypes.Debtor)
				{
					body = body.Replace("{mobile}", oleDbDataReader[StringTable.Lookup2(-1834888706 ^ -1834803976)].ToString());
				}
				body = body.Replace("{today}", PersianDateHelper.FormatDateForDisplay(DateTime.Today));
				if (this.docType != DocTypes.Creditor && this.docType != DocTypes.Debtor)
				{
					body = body.Replace("{doc_desc}", oleDbDataReader[this.formTag + StringTable.Lookup2(-1246767378 << 1 ^ 1800253984)].ToString());
				}
				// Digits in the finished body are localised for display before the message is
				// queued.
				this.smsMessages.Add(new SMSMessage(oleDbDataReader[StringTable.Lookup2(-533453086 ^ -533271538)].ToString().Trim(), oleDbDataReader[StringTable.Lookup2(545179590 ^ 545047266)].ToString(), PersianDateHelper.LocalizeDigitsForDisplay(body)));
			}
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			new SMSSendingForm(this.smsMessages).ShowDialog();
		}

		private void itemsPrintButton_Click(object sender, EventArgs e)
		{
			new EasyAccPlusServer.Report.DocPrintForm((int)this.documentsListView.SelectedItems[0].Tag, this.docType, PrintTypes.A5).ShowDialog();
		}

		private void searchButton_Click(object sender, EventArgs e)
		{
			// Same hide/refill/show pattern as LoadDocuments, used when the list is too large for
			// live search.
			this.documentsListView.Visible = false;
			this.FilterItems();
			this.documentsListView.Visible = true;
		}

		/// <summary>
		/// Rebuilds the visible list from allItems and works out the count and total for what is
		/// shown.
		/// </summary>
		private void FilterItems()
		{
			double num = 0.0;
			double num2 = 0.0;
			this.documentsListView.Items.Clear();
			// Both the search text and each cell go through the same letter normalisation, so
			// letter variants that normalise to the same form still match.
			string text = PersianDateHelper.NormalizePersianLetters(this.searchTextBox.Text);
			if (String.IsNullOrEmpty(text))
			{
				// An empty search restores every row and the stored total without parsing any
				// cell.
				this.documentsListView.Items.AddRange(this.allItems.ToArray());
				num = this.totalAmount;
			}
			else
			{
				foreach (ListViewItem item in this.allItems)
				{
					// A row is added once, at its first matching cell. The break stops it being
					// added again and its amount being counted twice.
					for (int i = 0; i < item.SubItems.Count; i++)
					{
						if (PersianDateHelper.NormalizePersianLetters(item.SubItems[i].Text).Contains(text))
						{
							this.documentsListView.Items.Add(item);
							// The amount comes back from the display text in column 3. A row whose
							// text does not parse is still listed but adds nothing to the total.
							if (!double.TryParse(item.SubItems[3].Text, out num2))
							{
								break;
							}
							num += num2;
							break;
						}
					}
				}
			}
			this.totalLabel.Text = "جمع  " + Utils.ToNumberStringList(num, true) + "  " + CurrencyLabel.Currency;
			this.countLabel.Text = this.documentsListView.Items.Count.ToString();
			// Rebuilding the list clears the selection, so the selection buttons go off as in
			// LoadDocuments.
			this.deleteButton.Enabled = (this.editButton.Enabled = (this.copyButton.Enabled = (this.smsButton.Enabled = (this.printButton.Enabled = (this.thermalPrintButton.Enabled = (this.itemsPrintButton.Enabled = (this.checkListButton.Enabled = false)))))));
		}

		private void toggleToolbarButton_Click(object sender, EventArgs e)
		{
			// Hides or shows the main toolbar and swaps the arrow icon to show the next action.
			if (this.mainToolStrip.Visible)
			{
				this.mainToolStrip.Visible = false;
				this.toggleToolbarButton.Image = global::EasyAccPlusServer.Properties.Resources.down_1_16;
			}
			else
			{
				this.mainToolStrip.Visible = true;
				this.toggleToolbarButton.Image = global::EasyAccPlusServer.Properties.Resources.up_1_16;
			}
		}

		private void autoSizeButton_Click(object sender, EventArgs e)
		{
			ControlTools.ListAutoSizeColumns(this.documentsListView);
		}

		private void checkListButton_Click(object sender, EventArgs e)
		{
			// Only rows whose column 4 holds this second label open a list; any other row makes
			// the click do nothing.
			if (this.documentsListView.SelectedItems[0].SubItems[4].Text == "از انبار")
			{
				int fID = (int)this.documentsListView.SelectedItems[0].Tag;
				// Pay, Cost, Harvest and Wage open the buy-side list, and all other types the
				// sell-side one. Both open non-modally as children of the MDI parent.
				if (this.docType == DocTypes.Pay || this.docType == DocTypes.Cost || this.docType == DocTypes.Harvest || this.docType == DocTypes.Wage)
				{
					new BuyCheckListForm(fID, this.formTag)
					{
						MdiParent = base.ParentForm
					}.Show();
				}
				else
				{
					new SellCheckListForm(fID, this.formTag)
					{
						MdiParent = base.ParentForm
					}.Show();
				}
			}
		}

		private void FinancialListForm_Activated(object sender, EventArgs e)
		{
			// Every time the form is activated the list is queried again, with the current dates
			// and filter.
			this.LoadDocuments();
		}

		private void importButton_Click(object sender, EventArgs e)
		{
			// Both flags are passed in one combined AccessRules value.
			if (!this.userAccess.HasAccess(AccessRules.Edit | AccessRules.Add, true))
			{
				return;
			}
			// Creditor/Debtor, Income/Cost and the remaining types each use a different importer
			// entry point, all keyed by formTag and docType.
			if (this.docType == DocTypes.Creditor || this.docType == DocTypes.Debtor)
			{
				DocumentImporter.ImportSimpleRecords(this.formTag, this.docType);
			}
			else if (this.docType == DocTypes.Cost || this.docType == DocTypes.Income)
			{
				DocumentImporter.ImportDetailedRecords(this.formTag, this.docType);
			}
			else
			{
				DocumentImporter.ImportDocument(this.formTag, this.docType);
			}
			// Reloads whatever the importer returns.
			this.LoadDocuments();
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
			if (!this.userAccess.HasAccess(AccessRules.Add, true))
			{
				return;
			}
			int tid = (int)this.documentsListView.SelectedItems[0].Tag;
			// Each add form is opened with the source id and the "copy" mode string instead of an
			// edit mode string, and this handler checks Add rights, not Edit.
			Form form = new ReceiveAddForm(tid, "copy");
			switch (this.docType)
			{
			case DocTypes.Received:
				form = new ReceiveAddForm(tid, "copy");
				break;
			case DocTypes.Pay:
				form = new PayAddForm(tid, "copy");
				break;
			case DocTypes.Fund:
				form = new FundAddForm(tid, "copy");
				break;
			case DocTypes.Harvest:
				form = new HarvestAddForm(tid, "copy");
				break;
			case DocTypes.Income:
				form = new IncomeAddForm(tid, "copy");
				break;
			case DocTypes.Cost:
				form = new CostAddForm(tid, "copy");
				break;
			case DocTypes.Creditor:
				form = new CreditorAddForm(tid, "copy");
				break;
			default:
				form = new DebtorAddForm(tid, "copy");
				break;
			}
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.LoadDocuments();
			}
		}

		private void summaryButton_Click(object sender, EventArgs e)
		{
			// Opens the creditor/debtor summary non-modally under the same MDI parent.
			new CreDebReportForm(this.docType)
			{
				MdiParent = base.ParentForm
			}.Show();
		}

		protected override void Dispose(bool disposing)
		{
			// Standard designer cleanup: components is disposed only during an explicit dispose.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of the column AddRange below sets indexes 0 to 8, which the constructor's
		/// RemoveAt calls and LoadDocuments' array filling rely on.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FinancialListForm));
			this.documentsListView = new ListView();
			this.numberColumn = new ColumnHeader();
			this.dateColumn = new ColumnHeader();
			this.amountColumn = new ColumnHeader();
			this.accountColumn = new ColumnHeader();
			this.counterAccountColumn = new ColumnHeader();
			this.accountTypeColumn = new ColumnHeader();
			this.descriptionColumn = new ColumnHeader();
			this.checkColumn = new ColumnHeader();
			this.operationColumn = new ColumnHeader();
			this.searchToolStrip = new ToolStrip();
			this.searchLabel = new ToolStripLabel();
			this.searchTextBox = new ToolStripTextBox();
			this.searchButton = new ToolStripButton();
			this.searchHintLabel = new ToolStripLabel();
			this.fromDateLabel = new ToolStripLabel();
			this.fromDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.toDateLabel = new ToolStripLabel();
			this.toDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.rangeLabel = new ToolStripLabel();
			this.rangeComboBox = new ToolStripComboBox();
			this.refreshButton = new ToolStripButton();
			this.toggleToolbarButton = new ToolStripButton();
			this.autoSizeButton = new ToolStripButton();
			this.mainToolStrip = new ToolStrip();
			this.newButton = new ToolStripButton();
			this.editButton = new ToolStripButton();
			this.deleteButton = new ToolStripButton();
			this.copyButton = new ToolStripButton();
			this.printButton = new ToolStripButton();
			this.thermalPrintButton = new ToolStripButton();
			this.itemsPrintButton = new ToolStripButton();
			this.smsButton = new ToolStripButton();
			this.groupAddButton = new ToolStripButton();
			this.importButton = new ToolStripButton();
			this.checkListButton = new ToolStripButton();
			this.summaryButton = new ToolStripButton();
			this.statusStrip = new StatusStrip();
			this.countCaptionLabel = new ToolStripStatusLabel();
			this.countLabel = new ToolStripStatusLabel();
			this.spacerLabel = new ToolStripStatusLabel();
			this.totalLabel = new ToolStripStatusLabel();
			this.filterSpacerLabel = new ToolStripStatusLabel();
			this.filterLabel = new ToolStripStatusLabel();
			this.searchToolStrip.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			base.SuspendLayout();
			this.documentsListView.Columns.AddRange(new ColumnHeader[]
			{
				this.numberColumn,
				this.accountColumn,
				this.dateColumn,
				this.amountColumn,
				this.accountTypeColumn,
				this.counterAccountColumn,
				this.descriptionColumn,
				this.checkColumn,
				this.operationColumn
			});
			this.documentsListView.Dock = DockStyle.Fill;
			this.documentsListView.FullRowSelect = true;
			this.documentsListView.GridLines = true;
			this.documentsListView.HideSelection = false;
			this.documentsListView.Location = new Point(0, 94);
			this.documentsListView.Name = "documentsListView";
			this.documentsListView.RightToLeftLayout = true;
			this.documentsListView.Size = new Size(1206, 294);
			this.documentsListView.TabIndex = 2;
			this.documentsListView.UseCompatibleStateImageBehavior = false;
			this.documentsListView.View = View.Details;
			this.documentsListView.ColumnClick += this.documentsListView_ColumnClick;
			this.documentsListView.SelectedIndexChanged += this.documentsListView_SelectedIndexChanged;
			this.documentsListView.DoubleClick += this.editButton_Click;
			this.numberColumn.Text = "شماره";
			this.numberColumn.Width = 80;
			this.dateColumn.Text = "تاریخ";
			this.dateColumn.Width = 130;
			this.amountColumn.Text = "مبلغ";
			this.amountColumn.Width = 110;
			this.accountColumn.Text = "حساب دریافت کننده";
			this.accountColumn.Width = 120;
			this.counterAccountColumn.Text = "حساب پرداخت کننده";
			this.counterAccountColumn.Width = 100;
			this.accountTypeColumn.Text = "بدهکار-بستانکار-حسابدار-تفصیلی";
			this.accountTypeColumn.Width = 100;
			this.descriptionColumn.Text = "توضیحات";
			this.descriptionColumn.Width = 300;
			this.checkColumn.Text = "مرتبط با چک";
			this.checkColumn.Width = 120;
			this.operationColumn.Text = "نوع عملیات";
			this.operationColumn.Width = 100;
			this.searchToolStrip.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.searchLabel,
				this.searchTextBox,
				this.searchButton,
				this.searchHintLabel,
				this.fromDateLabel,
				this.fromDatePicker,
				this.toDateLabel,
				this.toDatePicker,
				this.rangeLabel,
				this.rangeComboBox,
				this.refreshButton,
				this.toggleToolbarButton,
				this.autoSizeButton
			});
			this.searchToolStrip.Location = new Point(0, 69);
			this.searchToolStrip.Name = "searchToolStrip";
			this.searchToolStrip.Size = new Size(1206, 25);
			this.searchToolStrip.TabIndex = 4;
			this.searchToolStrip.Text = "toolStrip2";
			this.searchLabel.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchLabel.Name = "label1";
			this.searchLabel.Size = new Size(49, 22);
			this.searchLabel.Text = "جستجو:";
			this.searchTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.searchTextBox.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.searchTextBox.Name = "textBox1";
			this.searchTextBox.Size = new Size(100, 25);
			this.searchTextBox.TextChanged += this.searchTextBox_TextChanged;
			this.searchButton.Image = global::EasyAccPlusServer.Properties.Resources.Search_16;
			this.searchButton.ImageTransparentColor = Color.Magenta;
			this.searchButton.Name = "toolStripButton8";
			this.searchButton.Size = new Size(65, 22);
			this.searchButton.Text = "جستجو";
			this.searchButton.Visible = false;
			this.searchButton.Click += this.searchButton_Click;
			this.searchHintLabel.Name = "toolStripLabel1";
			this.searchHintLabel.Size = new Size(20, 22);
			this.searchHintLabel.Text = "...";
			this.searchHintLabel.Visible = false;
			this.fromDateLabel.Name = "toolStripLabel4";
			this.fromDateLabel.Size = new Size(44, 22);
			this.fromDateLabel.Text = "از تاریخ:";
			this.fromDatePicker.BackColor = SystemColors.Window;
			this.fromDatePicker.CalendarRightToLeft = RightToLeft.Yes;
			this.fromDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			this.fromDatePicker.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.fromDatePicker.ForeColor = SystemColors.WindowText;
			this.fromDatePicker.Name = "toolStripDateEditFa3";
			this.fromDatePicker.RightToLeft = RightToLeft.No;
			this.fromDatePicker.Size = new Size(100, 22);
			this.fromDatePicker.UsePersianFormat = true;
			this.toDateLabel.Name = "toolStripLabel3";
			this.toDateLabel.Size = new Size(44, 22);
			this.toDateLabel.Text = "تا تاریخ:";
			this.toDatePicker.BackColor = SystemColors.Window;
			this.toDatePicker.CalendarRightToLeft = RightToLeft.Yes;
			this.toDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
			this.toDatePicker.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.toDatePicker.ForeColor = SystemColors.WindowText;
			this.toDatePicker.Name = "toolStripDateEditFa4";
			this.toDatePicker.RightToLeft = RightToLeft.No;
			this.toDatePicker.Size = new Size(100, 22);
			this.toDatePicker.UsePersianFormat = true;
			this.rangeLabel.Name = "toolStripLabel8";
			this.rangeLabel.Size = new Size(61, 22);
			this.rangeLabel.Text = "محدودیت:";
			this.rangeComboBox.AutoSize = false;
			this.rangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.rangeComboBox.FlatStyle = FlatStyle.Standard;
			this.rangeComboBox.Font = new Font("Tahoma", 9f);
			this.rangeComboBox.Items.AddRange(new object[]
			{
				"غیر فعال",
				"امروز",
				"دیروز",
				"هفته جاری",
				"هفته قبل",
				"ماه جاری",
				"ماه قبل",
				"بر اساس چک"
			});
			this.rangeComboBox.Name = "toolStripComboBox2";
			this.rangeComboBox.Size = new Size(80, 22);
			this.rangeComboBox.SelectedIndexChanged += this.rangeComboBox_SelectedIndexChanged;
			this.refreshButton.Image = global::EasyAccPlusServer.Properties.Resources.Refresh_16;
			this.refreshButton.ImageTransparentColor = Color.Magenta;
			this.refreshButton.Name = "toolStripButton4";
			this.refreshButton.Size = new Size(91, 22);
			this.refreshButton.Text = "به روز کردن";
			this.refreshButton.ToolTipText = "F5";
			this.refreshButton.Click += this.refreshButton_Click;
			this.toggleToolbarButton.Alignment = ToolStripItemAlignment.Right;
			this.toggleToolbarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toggleToolbarButton.Image = global::EasyAccPlusServer.Properties.Resources.up_1_16;
			this.toggleToolbarButton.ImageScaling = ToolStripItemImageScaling.None;
			this.toggleToolbarButton.ImageTransparentColor = Color.Magenta;
			this.toggleToolbarButton.Name = "toolStripButton6";
			this.toggleToolbarButton.Size = new Size(23, 22);
			this.toggleToolbarButton.Click += this.toggleToolbarButton_Click;
			this.autoSizeButton.Alignment = ToolStripItemAlignment.Right;
			this.autoSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.autoSizeButton.Image = global::EasyAccPlusServer.Properties.Resources.Resize_16;
			this.autoSizeButton.ImageScaling = ToolStripItemImageScaling.None;
			this.autoSizeButton.ImageTransparentColor = Color.Magenta;
			this.autoSizeButton.Name = "toolStripButton15";
			this.autoSizeButton.Size = new Size(23, 22);
			this.autoSizeButton.Text = "toolStripButton15";
			this.autoSizeButton.Click += this.autoSizeButton_Click;
			this.mainToolStrip.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.mainToolStrip.ImageScalingSize = new Size(48, 48);
			this.mainToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.newButton,
				this.editButton,
				this.deleteButton,
				this.copyButton,
				this.printButton,
				this.thermalPrintButton,
				this.itemsPrintButton,
				this.smsButton,
				this.groupAddButton,
				this.importButton,
				this.checkListButton,
				this.summaryButton
			});
			this.mainToolStrip.Location = new Point(0, 0);
			this.mainToolStrip.Name = "toolStrip1";
			this.mainToolStrip.Size = new Size(1206, 69);
			this.mainToolStrip.TabIndex = 1;
			this.mainToolStrip.Text = "toolStrip1";
			this.newButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderAdd_48;
			this.newButton.ImageScaling = ToolStripItemImageScaling.None;
			this.newButton.ImageTransparentColor = Color.Magenta;
			this.newButton.Name = "toolStripButton1";
			this.newButton.Size = new Size(52, 66);
			this.newButton.Text = "جدید";
			this.newButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.newButton.ToolTipText = "Ctrl+N";
			this.newButton.Click += this.newButton_Click;
			this.editButton.Enabled = false;
			this.editButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderEdit_48;
			this.editButton.ImageScaling = ToolStripItemImageScaling.None;
			this.editButton.ImageTransparentColor = Color.Magenta;
			this.editButton.Name = "toolStripButton2";
			this.editButton.Size = new Size(52, 66);
			this.editButton.Text = "ویرایش";
			this.editButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.editButton.ToolTipText = "Ctrl+E";
			this.editButton.Click += this.editButton_Click;
			this.deleteButton.Enabled = false;
			this.deleteButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderDelete_48;
			this.deleteButton.ImageScaling = ToolStripItemImageScaling.None;
			this.deleteButton.ImageTransparentColor = Color.Magenta;
			this.deleteButton.Name = "toolStripButton3";
			this.deleteButton.Size = new Size(52, 66);
			this.deleteButton.Text = "حذف";
			this.deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.deleteButton.ToolTipText = "Ctrl+D";
			this.deleteButton.Click += this.deleteButton_Click;
			this.copyButton.Enabled = false;
			this.copyButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderCopy_48;
			this.copyButton.ImageScaling = ToolStripItemImageScaling.None;
			this.copyButton.ImageTransparentColor = Color.Magenta;
			this.copyButton.Name = "toolStripButton9";
			this.copyButton.Size = new Size(62, 66);
			this.copyButton.Text = "کپی سند";
			this.copyButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.copyButton.ToolTipText = "Ctrl+C";
			this.copyButton.Click += this.copyButton_Click;
			this.printButton.Enabled = false;
			this.printButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderPrint_48;
			this.printButton.ImageScaling = ToolStripItemImageScaling.None;
			this.printButton.ImageTransparentColor = Color.Magenta;
			this.printButton.Name = "toolStripButton8";
			this.printButton.Size = new Size(52, 66);
			this.printButton.Text = "چاپ";
			this.printButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.printButton.ToolTipText = "Ctrl+P";
			this.printButton.Click += this.printButton_Click;
			this.thermalPrintButton.Enabled = false;
			this.thermalPrintButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderFishPrint_48;
			this.thermalPrintButton.ImageScaling = ToolStripItemImageScaling.None;
			this.thermalPrintButton.ImageTransparentColor = Color.Magenta;
			this.thermalPrintButton.Name = "toolStripButton12";
			this.thermalPrintButton.Size = new Size(72, 66);
			this.thermalPrintButton.Text = "چاپ حراجی";
			this.thermalPrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.thermalPrintButton.ToolTipText = "Ctrl+Q";
			this.thermalPrintButton.Click += this.thermalPrintButton_Click;
			this.itemsPrintButton.Enabled = false;
			this.itemsPrintButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderPrintGreen_48;
			this.itemsPrintButton.ImageScaling = ToolStripItemImageScaling.None;
			this.itemsPrintButton.ImageTransparentColor = Color.Magenta;
			this.itemsPrintButton.Name = "toolStripButton13";
			this.itemsPrintButton.Size = new Size(60, 66);
			this.itemsPrintButton.Text = "چاپ کالا";
			this.itemsPrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.itemsPrintButton.ToolTipText = "Ctrl+R";
			this.itemsPrintButton.Click += this.itemsPrintButton_Click;
			this.smsButton.Enabled = false;
			this.smsButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderSMS_48;
			this.smsButton.ImageScaling = ToolStripItemImageScaling.None;
			this.smsButton.ImageTransparentColor = Color.Magenta;
			this.smsButton.Name = "toolStripButton14";
			this.smsButton.Size = new Size(75, 66);
			this.smsButton.Text = "پیام کوتاه";
			this.smsButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.smsButton.ToolTipText = "Ctrl+M";
			this.smsButton.Click += this.smsButton_Click;
			this.groupAddButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderAdd_48;
			this.groupAddButton.ImageScaling = ToolStripItemImageScaling.None;
			this.groupAddButton.ImageTransparentColor = Color.Magenta;
			this.groupAddButton.Name = "toolStripButton16";
			this.groupAddButton.Size = new Size(69, 66);
			this.groupAddButton.Text = "اضافه گروهی";
			this.groupAddButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.groupAddButton.ToolTipText = "Ctrl+G";
			this.groupAddButton.Click += this.groupAddButton_Click;
			this.importButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderExcel_48;
			this.importButton.ImageScaling = ToolStripItemImageScaling.None;
			this.importButton.ImageTransparentColor = Color.Magenta;
			this.importButton.Name = "toolStripButton18";
			this.importButton.Size = new Size(77, 66);
			this.importButton.Text = "پشتیبان گیری";
			this.importButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.importButton.ToolTipText = "Ctrl+X";
			this.importButton.Click += this.importButton_Click;
			this.checkListButton.Enabled = false;
			this.checkListButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderUp_48;
			this.checkListButton.ImageScaling = ToolStripItemImageScaling.None;
			this.checkListButton.ImageTransparentColor = Color.Magenta;
			this.checkListButton.Name = "toolStripButton17";
			this.checkListButton.Size = new Size(52, 66);
			this.checkListButton.Text = "ثبت سند";
			this.checkListButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.checkListButton.ToolTipText = "Ctrl+K";
			this.checkListButton.Click += this.checkListButton_Click;
			this.summaryButton.Enabled = false;
			this.summaryButton.Image = global::EasyAccPlusServer.Properties.Resources.FolderPrint_48;
			this.summaryButton.ImageScaling = ToolStripItemImageScaling.None;
			this.summaryButton.ImageTransparentColor = Color.Magenta;
			this.summaryButton.Name = "toolStripButton5";
			this.summaryButton.Size = new Size(52, 66);
			this.summaryButton.Text = "مخلص";
			this.summaryButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.summaryButton.ToolTipText = "Ctrl+V";
			this.summaryButton.Visible = false;
			this.summaryButton.Click += this.summaryButton_Click;
			this.statusStrip.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.countCaptionLabel,
				this.countLabel,
				this.spacerLabel,
				this.totalLabel,
				this.filterSpacerLabel,
				this.filterLabel
			});
			this.statusStrip.Location = new Point(0, 388);
			this.statusStrip.Name = "statusStrip1";
			this.statusStrip.Size = new Size(1206, 22);
			this.statusStrip.TabIndex = 0;
			this.statusStrip.Text = "statusStrip1";
			this.countCaptionLabel.Name = "toolStripStatusLabel1";
			this.countCaptionLabel.Size = new Size(77, 17);
			this.countCaptionLabel.Text = "تعداد سند:";
			this.countLabel.Name = "toolStripStatusLabel2";
			this.countLabel.Size = new Size(0, 17);
			this.spacerLabel.Name = "toolStripStatusLabel6";
			this.spacerLabel.Size = new Size(12, 17);
			this.spacerLabel.Text = " ";
			this.totalLabel.Name = "toolStripStatusLabel3";
			this.totalLabel.Size = new Size(52, 17);
			this.totalLabel.Text = "مجموع:";
			this.filterSpacerLabel.Name = "toolStripStatusLabel4";
			this.filterSpacerLabel.Size = new Size(12, 17);
			this.filterSpacerLabel.Text = " ";
			this.filterSpacerLabel.Visible = false;
			this.filterLabel.Name = "toolStripStatusLabel5";
			this.filterLabel.Size = new Size(24, 17);
			this.filterLabel.Text = "متن:";
			this.filterLabel.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1206, 410);
			base.Controls.Add(this.documentsListView);
			base.Controls.Add(this.searchToolStrip);
			base.Controls.Add(this.mainToolStrip);
			base.Controls.Add(this.statusStrip);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.Name = "FinancialListForm";
			this.Text = "لیست انتخاب";
			base.Activated += this.FinancialListForm_Activated;
			base.Load += this.FinancialListForm_Load;
			base.KeyDown += this.FinancialListForm_KeyDown;
			this.searchToolStrip.ResumeLayout(false);
			this.searchToolStrip.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private bool IsCurrentSmsSection(SMSSection section)
		{
			// Predicate for Array.Find in smsButton_Click: a section matches when its ID equals
			// the int value of the SMS section mapped from docType.
			return section.ID == (int)DatabaseHelper.ToSmsSection(this.docType);
		}
	}
}
