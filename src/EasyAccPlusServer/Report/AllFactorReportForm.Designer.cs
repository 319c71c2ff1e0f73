namespace EasyAccPlusServer.Report
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using ValdaLor.Classes;
	using ValdaLor.Code;
	using ValdaLor.Forms;
	using EasyAccPlusServer.Properties;

	// The parts no file holds: the designer part, one titles list under the two names the parts use,
	// the detail sort's second box, and the query pieces that the report methods call.
	public partial class AllFactorReportForm : LocalForm
	{
		private List<string> _Titles { get { return columnNames; } set { columnNames = value; } }

		private ComboBox Account2Box { get { return detailLevel2Combo; } }

		// The columns of the two lists, as the string table names them for every report that reads them.
		private static readonly int[] FactorFields = new int[] { 0, 610632, 611098, 611128, 611142, 611152, 51760, 429716, 183020, 611084, 611170, 611202, 611216, 611250, 611290, 611320, 611336, 611358, 611370, 611386, 611414 };

		private static readonly int[] DetailFields = new int[] { 0, 610632, 611098, 611128, 611142, 611152, 51760, 429716, 183020, 611084, 611170, 23744, 23824, 23792, 23766, 223872, 232280, 223916, 422880, 614796, 23860, 422934, 614812, 614842, 614912, 614878, 614900, 614946 };

		// The invoice tables of each kind (the invoice list's DocumentNo), its finance table and FactorType there.
		private static readonly string[][] FactorTables = new string[][]
		{
			new string[] { "Buy", "", "BuyFinance", "2" },
			new string[] { "Sell", " WHERE SellPre=FALSE", "OrderFinance", "1" },
			new string[] { "Sell", " WHERE SellPre=TRUE", "OrderFinance", "1" },
			new string[] { "Return", "", "OrderFinance", "3" },
			new string[] { "Back", "", "BuyFinance", "4" }
		};

		private static string Col(int id)
		{
			return "[" + StringTable2.StringTable.Lookup2(id) + "]";
		}

		// The sort boxes hold the column captions; the callers cut a caption before its " (unit)".
		private string Fieldsname(string title)
		{
			for (int i = 1; i < ColumnsList.Items.Count; i++)
				if (ColumnsList.Items[i].ToString() == title || ColumnsList.Items[i].ToString().StartsWith(title + " ("))
					return Col(FactorFields[i]);
			return "";
		}

		private string BuildAccountCondition(string title)
		{
			for (int i = 1; i < ColumnsCheckList.Items.Count; i++)
				if (ColumnsCheckList.Items[i].ToString() == title || ColumnsCheckList.Items[i].ToString().StartsWith(title + " ("))
					return Col(DetailFields[i]);
			return "";
		}

		private string DesCode()
		{
			return this.Text;
		}

		private string BuildFilterTitle()
		{
			return detailTitle;
		}

		// One invoice a row (or one invoice line a row), of the invoice kinds of the report, in the date range.
		private string FactorRows(bool payments, bool lines)
		{
			int first = DocumentType == DocTypes.Factor ? 0 : (int)DocumentType - 2;
			int last = DocumentType == DocTypes.Factor ? 4 : first;
			string text = "";
			for (int i = first; i <= last; i++)
			{
				if (DocumentType == DocTypes.Factor && i == 2)
					continue;
				string t = FactorTables[i][0];
				string kind = new string[] { StringTable2.StringTable.Lookup2(410158), "فروش", "پیش فاکتور", "برگشت از فروش", StringTable2.StringTable.Lookup2(501088) }[i];
				if (text != "")
					text += " UNION ALL ";
				text += "SELECT F." + t + "Number AS " + Col(610632) + ", F." + t + "Date AS " + Col(611098) + ", '" + kind + "' AS " + Col(611128) + ", P.Tel AS " + Col(611142) + ", P.Mobile AS " + Col(611152)
					+ ", G.NAME AS " + Col(51760) + ", P.PERSON_CODE AS " + Col(429716) + ", F.PersonName AS " + Col(183020) + ", F." + t + "Date AS " + Col(611084) + ", F.PersonID, P.GROUP_ID AS GroupID, IFNULL(Y.CashID, -1) AS CashID";
				if (lines)
					text += ", D.ProductID AS " + Col(23744) + ", D.GroupName AS " + Col(23824) + ", D.SubGroupName AS " + Col(23792) + ", D.ProductName AS " + Col(23766) + ", D.SerialNumber AS " + Col(223872)
						+ ", R.Barcode AS " + Col(232280) + ", R.ItemModel AS " + Col(223916) + ", D.Description AS " + Col(422880) + ", D.Quantity AS " + Col(614796) + ", D.Unit AS " + Col(23860) + ", D.Price AS " + Col(422934)
						+ ", CASE WHEN D.Quantity=0 THEN 0 ELSE D.Discount/D.Quantity END AS " + Col(614812) + ", CASE WHEN D.Quantity=0 THEN 0 ELSE D.Price-(D.Discount-D.Tax)/D.Quantity END AS " + Col(614842)
						+ ", D.Quantity*D.Price AS " + Col(614912) + ", D.Discount AS " + Col(614878) + ", D.Tax AS " + Col(614900) + ", D.Quantity*D.Price-D.Discount+D.Tax AS " + Col(614946)
						+ ", D.ProductID AS ItemID, D.ProductName AS ItemName, CASE WHEN R.ProductId IS NULL THEN 1 ELSE 0 END AS IsService";
				else
					text += ", F." + t + "Desc AS " + Col(611202) + ", IFNULL(S.GoodsPrice, 0) AS " + Col(611216) + ", IFNULL(S.GoodsDiscount, 0) AS " + Col(611250) + ", IFNULL(S.GoodsTax, 0) AS " + Col(611290)
						+ ", 0.0 AS " + Col(611320) + ", F." + t + "Discount AS " + Col(611336) + ", F." + t + "Tax AS " + Col(611358) + ", F." + t + "Total AS " + Col(611370);
				if (payments)
					text += ", IFNULL(Y.PayCount, 0) AS " + Col(611386) + ", IFNULL(Y.Paid, 0) AS " + Col(611414) + ", IFNULL(Y.PayKind, -1) AS " + Col(611438) + ", IFNULL(Y.PayRef, '') AS " + Col(611464)
						+ ", CASE WHEN Y.PayCount IS NULL THEN 4 ELSE F.FactorCommitment END AS " + Col(611494);
				string finance = FactorTables[i][2];
				text += " FROM (SELECT * FROM [" + t + "]" + FactorTables[i][1] + ") AS F LEFT JOIN Persons P ON P.ID=F.PersonID LEFT JOIN PERSONGROUPS G ON G.ID=P.GROUP_ID"
					+ " LEFT JOIN (SELECT FactorID, COUNT(*) AS PayCount, SUM(" + finance + "Price) AS Paid, MAX(CASE " + finance + "Type WHEN 'BuyFin1' THEN 0 WHEN 'BuyFin3' THEN 1 ELSE -1 END) AS PayKind, MAX(" + finance + "Peygiri) AS PayRef, MAX(BankID) AS CashID"
					+ " FROM " + finance + " WHERE FactorType=" + FactorTables[i][3] + " GROUP BY FactorID) AS Y ON Y.FactorID=F." + t + "ID";
				if (lines)
					text += " INNER JOIN " + t + "goods D ON D." + t + "ID=F." + t + "ID LEFT JOIN Products R ON R.ProductId=D.ProductID";
				else
					text += " LEFT JOIN (SELECT " + t + "ID, SUM(Quantity*Price) AS GoodsPrice, SUM(Discount) AS GoodsDiscount, SUM(Tax) AS GoodsTax FROM " + t + "goods GROUP BY " + t + "ID) AS S ON S." + t + "ID=F." + t + "ID";
			}
			return text + ") AS U WHERE $CONST$";
		}

		// The summary for the programs that keep no payments (Factor, Asset, Taxpayer) and for pre-invoices.
		private string hdrAccountingCommand()
		{
			return "SELECT * FROM (" + FactorRows(false, false);
		}

		private string ChooseCode()
		{
			return "SELECT * FROM (" + FactorRows(DocumentType != DocTypes.PreSellFactor, false);
		}

		private string BuildSelectColumns()
		{
			return "SELECT * FROM (" + FactorRows(false, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.printButton = new System.Windows.Forms.ToolStripButton();
			this.printPreviewButton = new System.Windows.Forms.ToolStripButton();
			this.settingsButton = new System.Windows.Forms.ToolStripButton();
			this.mainToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.ModeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.PeriodModeBox = new System.Windows.Forms.ToolStripComboBox();
			this.refreshButton = new System.Windows.Forms.ToolStripButton();
			this.filterToolStrip = new System.Windows.Forms.ToolStrip();
			this.accountLabel = new System.Windows.Forms.ToolStripLabel();
			this.FirstFilterBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.customerLabel = new System.Windows.Forms.ToolStripLabel();
			this.SecondFilterBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.storeLabel = new System.Windows.Forms.ToolStripLabel();
			this.TertiaryFilterCombo = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.fromDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.FromDatePicker = new ValdaLor.ToolStripEasyDateTime();
			this.toDateLabel = new System.Windows.Forms.ToolStripLabel();
			this.EndDateBox = new ValdaLor.ToolStripEasyDateTime();
			this.filterStrip = new System.Windows.Forms.ToolStrip();
			this.groupLabel = new System.Windows.Forms.ToolStripLabel();
			this.SubjectNameBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.warehouseLabel = new System.Windows.Forms.ToolStripLabel();
			this.SubjectCodeBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.itemLabel = new System.Windows.Forms.ToolStripLabel();
			this.ItemKindBox = new System.Windows.Forms.ToolStripComboBox();
			this.ItemBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.ItemCodeBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
			this.ItemTextBox = new System.Windows.Forms.ToolStripTextBox();
			this.orderLabel = new System.Windows.Forms.ToolStripLabel();
			this.orderBox = new System.Windows.Forms.ToolStripComboBox();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.ColumnsCheckList = new System.Windows.Forms.CheckedListBox();
			this.detailGroup = new System.Windows.Forms.GroupBox();
			this.detailLayout = new System.Windows.Forms.TableLayoutPanel();
			this.detailLevel1Label = new System.Windows.Forms.Label();
			this.Account1Box = new System.Windows.Forms.ComboBox();
			this.detailLevel1Button = new System.Windows.Forms.Button();
			this.detailLevel2Label = new System.Windows.Forms.Label();
			this.detailLevel2Combo = new System.Windows.Forms.ComboBox();
			this.level2DetailButton = new System.Windows.Forms.Button();
			this.ColumnsList = new System.Windows.Forms.CheckedListBox();
			this.level1Group = new System.Windows.Forms.GroupBox();
			this.level1Layout = new System.Windows.Forms.TableLayoutPanel();
			this.level1Label = new System.Windows.Forms.Label();
			this.level1Combo = new System.Windows.Forms.ComboBox();
			this.level1Button = new System.Windows.Forms.Button();
			this.level2Label = new System.Windows.Forms.Label();
			this.level2Combo = new System.Windows.Forms.ComboBox();
			this.level2Button = new System.Windows.Forms.Button();
			this.headerButton = new System.Windows.Forms.Button();
			this.ReportBrowser = new System.Windows.Forms.WebBrowser();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.mainToolStrip.SuspendLayout();
			this.filterToolStrip.SuspendLayout();
			this.filterStrip.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.detailGroup.SuspendLayout();
			this.detailLayout.SuspendLayout();
			this.level1Group.SuspendLayout();
			this.level1Layout.SuspendLayout();
			base.SuspendLayout();
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.printButton,
				this.printPreviewButton,
				this.settingsButton,
				this.mainToolStripSeparator,
				this.ModeComboBox,
				this.PeriodModeBox,
				this.refreshButton
			});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new System.Drawing.Size(984, 25);
			this.mainToolStrip.TabIndex = 0;
			this.printButton.Image = Resources.Print_16;
			this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printButton.Name = "printButton";
			this.printButton.Text = "چاپ";
			this.printButton.ToolTipText = "چاپ گزارش";
			this.printButton.Click += new System.EventHandler(this.OnPrintClick);
			this.printPreviewButton.Image = Resources.PrintPreview_16;
			this.printPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreviewButton.Name = "printPreviewButton";
			this.printPreviewButton.Text = "پیش نمایش";
			this.printPreviewButton.Click += new System.EventHandler(this.OnPrintPreviewClick);
			this.settingsButton.Image = Resources.PrintSetup_16;
			this.settingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Text = "تنظیمات صفحه";
			this.settingsButton.Click += new System.EventHandler(this.OnPageSetupClick);
			this.mainToolStripSeparator.Name = "mainToolStripSeparator";
			this.ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ModeComboBox.Items.AddRange(new object[] { "A4", "A5" });
			this.ModeComboBox.Name = "ModeComboBox";
			this.ModeComboBox.Size = new System.Drawing.Size(60, 25);
			this.PeriodModeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PeriodModeBox.Items.AddRange(new object[] { "خلاصه فاکتورها", "ریز اقلام فاکتورها", "ریز کالاها", "ریز خدمات" });
			this.PeriodModeBox.Name = "PeriodModeBox";
			this.PeriodModeBox.Size = new System.Drawing.Size(130, 25);
			this.refreshButton.Image = Resources.Report_16;
			this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Text = "گزارش";
			this.refreshButton.ToolTipText = "تهیه گزارش";
			this.refreshButton.Click += new System.EventHandler(this.OnViewTypeChanged);
			this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.accountLabel,
				this.FirstFilterBox,
				this.customerLabel,
				this.SecondFilterBox,
				this.storeLabel,
				this.TertiaryFilterCombo,
				this.fromDateLabel,
				this.FromDatePicker,
				this.toDateLabel,
				this.EndDateBox
			});
			this.filterToolStrip.Location = new System.Drawing.Point(0, 25);
			this.filterToolStrip.Name = "filterToolStrip";
			this.filterToolStrip.Size = new System.Drawing.Size(984, 25);
			this.filterToolStrip.TabIndex = 1;
			this.accountLabel.Name = "accountLabel";
			this.accountLabel.Text = "طرف حساب";
			this.FirstFilterBox.DropDownWidth = 250;
			this.FirstFilterBox.Name = "FirstFilterBox";
			this.FirstFilterBox.Size = new System.Drawing.Size(160, 25);
			this.customerLabel.Name = "customerLabel";
			this.customerLabel.Text = "انبار";
			this.SecondFilterBox.Name = "SecondFilterBox";
			this.SecondFilterBox.Size = new System.Drawing.Size(110, 25);
			this.storeLabel.Name = "storeLabel";
			this.storeLabel.Text = "صندوق";
			this.TertiaryFilterCombo.Name = "TertiaryFilterCombo";
			this.TertiaryFilterCombo.Size = new System.Drawing.Size(110, 25);
			this.fromDateLabel.Name = "fromDateLabel";
			this.fromDateLabel.Text = "از تاریخ";
			this.FromDatePicker.Name = "FromDatePicker";
			this.FromDatePicker.Size = new System.Drawing.Size(100, 22);
			this.FromDatePicker.UsePersianFormat = true;
			this.toDateLabel.Name = "toDateLabel";
			this.toDateLabel.Text = "تا تاریخ";
			this.EndDateBox.Name = "EndDateBox";
			this.EndDateBox.Size = new System.Drawing.Size(100, 22);
			this.EndDateBox.UsePersianFormat = true;
			this.filterStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.groupLabel,
				this.SubjectNameBox,
				this.warehouseLabel,
				this.SubjectCodeBox,
				this.itemLabel,
				this.ItemKindBox,
				this.ItemBox,
				this.ItemCodeBox,
				this.ItemTextBox,
				this.orderLabel,
				this.orderBox
			});
			this.filterStrip.Location = new System.Drawing.Point(0, 50);
			this.filterStrip.Name = "filterStrip";
			this.filterStrip.Size = new System.Drawing.Size(984, 25);
			this.filterStrip.TabIndex = 2;
			this.groupLabel.Name = "groupLabel";
			this.groupLabel.Text = "گروه اشخاص";
			this.SubjectNameBox.Name = "SubjectNameBox";
			this.SubjectNameBox.Size = new System.Drawing.Size(120, 25);
			this.warehouseLabel.Name = "warehouseLabel";
			this.warehouseLabel.Text = "زیرگروه";
			this.SubjectCodeBox.Name = "SubjectCodeBox";
			this.SubjectCodeBox.Size = new System.Drawing.Size(100, 25);
			this.itemLabel.Name = "itemLabel";
			this.itemLabel.Text = "کالا";
			this.ItemKindBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ItemKindBox.Items.AddRange(new object[] { "نام کالا", "کد کالا", "عبارت" });
			this.ItemKindBox.Name = "ItemKindBox";
			this.ItemKindBox.Size = new System.Drawing.Size(75, 25);
			this.ItemBox.Name = "ItemBox";
			this.ItemBox.Size = new System.Drawing.Size(140, 25);
			this.ItemCodeBox.Name = "ItemCodeBox";
			this.ItemCodeBox.Size = new System.Drawing.Size(100, 25);
			this.ItemTextBox.Name = "ItemTextBox";
			this.ItemTextBox.Size = new System.Drawing.Size(100, 25);
			this.orderLabel.Name = "orderLabel";
			this.orderLabel.Text = "ترتیب";
			this.orderBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.orderBox.Items.AddRange(new object[] { "صعودی", "نزولی" });
			this.orderBox.Name = "orderBox";
			this.orderBox.Size = new System.Drawing.Size(75, 25);
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 75);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add(this.ColumnsCheckList);
			this.splitContainer.Panel1.Controls.Add(this.detailGroup);
			this.splitContainer.Panel1.Controls.Add(this.ColumnsList);
			this.splitContainer.Panel1.Controls.Add(this.level1Group);
			this.splitContainer.Panel1.Controls.Add(this.headerButton);
			this.splitContainer.Panel2.Controls.Add(this.ReportBrowser);
			this.splitContainer.Size = new System.Drawing.Size(984, 486);
			this.splitContainer.SplitterDistance = 230;
			this.splitContainer.TabIndex = 3;
			this.headerButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerButton.Name = "headerButton";
			this.headerButton.Size = new System.Drawing.Size(230, 26);
			this.headerButton.Text = "ستون ها و ترتیب گزارش";
			this.headerButton.UseVisualStyleBackColor = true;
			this.level1Group.Controls.Add(this.level1Layout);
			this.level1Group.Dock = System.Windows.Forms.DockStyle.Top;
			this.level1Group.Name = "level1Group";
			this.level1Group.Size = new System.Drawing.Size(230, 80);
			this.level1Group.Text = "ترتیب خلاصه فاکتورها";
			this.level1Layout.ColumnCount = 3;
			this.level1Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.level1Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.level1Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.level1Layout.Controls.Add(this.level1Label, 0, 0);
			this.level1Layout.Controls.Add(this.level1Combo, 1, 0);
			this.level1Layout.Controls.Add(this.level1Button, 2, 0);
			this.level1Layout.Controls.Add(this.level2Label, 0, 1);
			this.level1Layout.Controls.Add(this.level2Combo, 1, 1);
			this.level1Layout.Controls.Add(this.level2Button, 2, 1);
			this.level1Layout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.level1Layout.Name = "level1Layout";
			this.level1Layout.RowCount = 2;
			this.level1Label.Name = "level1Label";
			this.level1Label.Text = "مرتب سازی";
			this.level1Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.level1Combo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.level1Combo.Name = "level1Combo";
			this.level1Button.Name = "level1Button";
			this.level1Button.Size = new System.Drawing.Size(24, 24);
			this.level2Label.Name = "level2Label";
			this.level2Label.Text = "سپس";
			this.level2Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.level2Combo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.level2Combo.Name = "level2Combo";
			this.level2Button.Name = "level2Button";
			this.level2Button.Size = new System.Drawing.Size(24, 24);
			this.ColumnsList.CheckOnClick = true;
			this.ColumnsList.Dock = System.Windows.Forms.DockStyle.Top;
			this.ColumnsList.Items.AddRange(new object[]
			{
				"ردیف", "شماره فاکتور", "زمان ثبت", "نوع فاکتور", "تلفن", "موبایل", "گروه طرف حساب", "کد طرف حساب", "نام طرف حساب", "تاریخ", "ساعت", "شرح",
				"مبلغ کالاهای فروش (ریال)", "تخفیف کالاها (ریال)", "مالیات کالاها (ریال)", "هزینه ارسال (ریال)", "تخفیف (ریال)", "مالیات (ریال)", "مبلغ کل (ریال)", "وضعیت تسویه", "تسویه شده (ریال)"
			});
			this.ColumnsList.Name = "ColumnsList";
			this.ColumnsList.Size = new System.Drawing.Size(230, 150);
			this.detailGroup.Controls.Add(this.detailLayout);
			this.detailGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.detailGroup.Name = "detailGroup";
			this.detailGroup.Size = new System.Drawing.Size(230, 80);
			this.detailGroup.Text = "ترتیب ریز فاکتورها";
			this.detailLayout.ColumnCount = 3;
			this.detailLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.detailLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.detailLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.detailLayout.Controls.Add(this.detailLevel1Label, 0, 0);
			this.detailLayout.Controls.Add(this.Account1Box, 1, 0);
			this.detailLayout.Controls.Add(this.detailLevel1Button, 2, 0);
			this.detailLayout.Controls.Add(this.detailLevel2Label, 0, 1);
			this.detailLayout.Controls.Add(this.detailLevel2Combo, 1, 1);
			this.detailLayout.Controls.Add(this.level2DetailButton, 2, 1);
			this.detailLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailLayout.Name = "detailLayout";
			this.detailLayout.RowCount = 2;
			this.detailLevel1Label.Name = "detailLevel1Label";
			this.detailLevel1Label.Text = "مرتب سازی";
			this.Account1Box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Account1Box.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Account1Box.Name = "Account1Box";
			this.detailLevel1Button.Name = "detailLevel1Button";
			this.detailLevel1Button.Size = new System.Drawing.Size(24, 24);
			this.detailLevel2Label.Name = "detailLevel2Label";
			this.detailLevel2Label.Text = "سپس";
			this.detailLevel2Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.detailLevel2Combo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailLevel2Combo.Name = "detailLevel2Combo";
			this.level2DetailButton.Name = "level2DetailButton";
			this.level2DetailButton.Size = new System.Drawing.Size(24, 24);
			this.ColumnsCheckList.CheckOnClick = true;
			this.ColumnsCheckList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ColumnsCheckList.Items.AddRange(new object[]
			{
				"ردیف", "شماره فاکتور", "زمان ثبت", "نوع فاکتور", "تلفن", "موبایل", "گروه طرف حساب", "کد طرف حساب", "نام طرف حساب", "تاریخ", "ساعت",
				"کد کالا", "گروه کالا", "زیرگروه کالا", "نام کالا", "سریال", "بارکد", "مدل", "شرح", "تعداد", "واحد",
				"فی (ریال)", "تخفیف واحد (ریال)", "فی خالص (ریال)", "مبلغ (ریال)", "تخفیف (ریال)", "مالیات (ریال)", "مبلغ کل (ریال)"
			});
			this.ColumnsCheckList.Name = "ColumnsCheckList";
			this.ReportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ReportBrowser.Name = "ReportBrowser";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(984, 561);
			base.Controls.Add(this.splitContainer);
			base.Controls.Add(this.filterStrip);
			base.Controls.Add(this.filterToolStrip);
			base.Controls.Add(this.mainToolStrip);
			base.Name = "AllFactorReportForm";
			this.Text = "گزارش فاکتورها";
			base.Load += new System.EventHandler(this.LoadReportData);
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.filterToolStrip.ResumeLayout(false);
			this.filterToolStrip.PerformLayout();
			this.filterStrip.ResumeLayout(false);
			this.filterStrip.PerformLayout();
			this.level1Layout.ResumeLayout(false);
			this.level1Group.ResumeLayout(false);
			this.detailLayout.ResumeLayout(false);
			this.detailGroup.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
