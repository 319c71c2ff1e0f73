/*
 * Holds the program's display, print, backup, billing and company settings, loading them from the
 * tblDisplay table through Read and writing the '#'-joined show-settings string back through
 * SaveValues or Save. Read walks the rows of one query in order, taking a different column from
 * each row. It then closes the reader and connection and parses the stored delimited strings into
 * fields, fonts, a SignDesc array and the static PriceBarcodes and CurrencyLabel values.
 * SaveValues writes the raw ShowValues entries back and calls Read to reload, while Save rebuilds
 * the same string from the int fields. The position of each entry in that string must match
 * between Read and Save.
 */
namespace ValdaLor.Code
{

	using Classes;
	using Controls;
	using global::System;
	using global::System.Data.OleDb;
	using global::System.Drawing;
	using global::Database.Maintenance;
	using global::PersianDateUtilities;
	using global::ReceiptPrinting;

	/// <summary>
	/// Most settings are instance fields, but Read also writes static state in CurrencyLabel and
	/// PriceBarcodes, so loading a second instance overwrites the values the first one set there.
	/// </summary>
	public class DisplayInfo
	{
		/// <summary>
		/// Raw '#'-separated entries of the show-settings string as last read; SaveValues writes
		/// them back unchanged.
		/// </summary>
		public string[] ShowValues;
		public string TaxText = "";

		public string ManualBackupPath = "";

		/// <summary>
		/// Fourteen embedded background images, shared by all instances because the array is
		/// static.
		/// </summary>
		public static Bitmap[] Backgrounds = new Bitmap[]
		{
			EasyAccPlusServer.Properties.Resources.Back_BlueDark, EasyAccPlusServer.Properties.Resources.Back_BlueLight, EasyAccPlusServer.Properties.Resources.Back_RedDark, EasyAccPlusServer.Properties.Resources.Back_RedLight, EasyAccPlusServer.Properties.Resources.Back_GreenDark, EasyAccPlusServer.Properties.Resources.Back_GreenLight, EasyAccPlusServer.Properties.Resources.Back_GrayDark, EasyAccPlusServer.Properties.Resources.Back_GrayLight, EasyAccPlusServer.Properties.Resources.Back_PurpleDark, EasyAccPlusServer.Properties.Resources.Back_PurpleLight, EasyAccPlusServer.Properties.Resources.Back_PinkDark, EasyAccPlusServer.Properties.Resources.Back_PinkLight, EasyAccPlusServer.Properties.Resources.Back_BrownDark, EasyAccPlusServer.Properties.Resources.Back_BrownLight
		};

		public int SearchCount;

		/// <summary>
		/// Tahoma 9 only until Read replaces it with the font Utils.GetSoftwareFont returns for
		/// SoftwareFontIndex.
		/// </summary>
		public Font SoftwareFont = new Font("Tahoma", 9f, FontStyle.Regular);

		public int SoftwareFontIndex;

		public int BackgroundIndex;

		/// <summary>
		/// Set by Read from the stored red, green and blue parts, always fully opaque.
		/// </summary>
		public Color BackgroundColor;

		public int BackgroundLayoutIndex;

		public string NameText = "";

		public string TelText = "";

		public string AddressText = "";

		public string PostalCodeText = "";

		public string NationalCodeText = "";

		public string ShShText = "";

		public string EconomicalCodeText = "";

		public string SellerText = "";

		public string CompanyType = "";

		public string YektaTax = "";

		public string PrivateKey = "";

		/// <summary>
		/// Five slots filled by Read, one per stored sign row; slots with no matching row stay
		/// null.
		/// </summary>
		public SignDesc[] SignDescList = new SignDesc[5];

		public int PaperSize = 2;

		public string FontText = "";

		/// <summary>
		/// Fifteen print fonts parsed from FontText; an entry that is missing or fails to parse
		/// becomes Tahoma 10.
		/// </summary>
		public Font[] Fonts = new Font[15];

		/// <summary>
		/// The logo sizes and FishWidth keep the raw FontText parts 15 to 18 as text; nothing here
		/// parses them.
		/// </summary>
		public string LogoSizeA4 = "";

		public string LogoSizeA5 = "";

		public string LogoSizeFish = "";

		public string FishWidth = "";

		public string ExtraFontText = "";

		/// <summary>
		/// Three extra fonts parsed from ExtraFontText with the same Tahoma 10 fallback.
		/// </summary>
		public Font[] ExtraFonts = new Font[3];

		public string RoundText = "";

		/// <summary>
		/// FormatMoney and FormatValue come from the two parts of RoundText; 1000 is only the value
		/// before Read.
		/// </summary>
		public int FormatMoney = 1000;

		public int FormatValue = 1000;

		public string Currency = "";

		// The currency as list captions show it ("قیمت خرید ( ریال )"): the bare name is also inside "شماره سریال".
		public string CurrencyName => "( " + Currency + " )";

		/// <summary>
		/// The first three space-separated parts of the line setting, joined with commas.
		/// </summary>
		public string Line = "";

		/// <summary>
		/// The four back-colour strings are set only when the line setting has at least seven
		/// parts.
		/// </summary>
		public string BackColorTitle = "";

		public string BackColorHeader = "";

		public string BackColorOdd = "";

		public string BackColorEven = "";

		public int BackupDays = 1;

		public string BackupPath = "";

		public bool BackupAuto;

		/// <summary>
		/// Falls back to a fixed date when the stored value is null, empty or fails to parse.
		/// </summary>
		public DateTime LastBackup;

		public int BackupWebDays = 1;

		public bool BackupWebAuto;

		public int BackupWebType;

		public string BackupWebFtpServer = "";

		public string BackupWebFtpUser = "";

		public string BackupWebFtpPass = "";

		public string BackupWebMailServer = "";

		/// <summary>
		/// 587 is only the value before Read takes the port from the web backup setting.
		/// </summary>
		public int BackupWebPort = 587;

		public bool BackupWebSsl;

		public string BackupWebMailUser = "";

		public string BackupWebMailPass = "";

		public string BackupWebMailSender = "";

		public string BackupWebMailReceiver = "";

		public DateTime LastBackupWeb;

		public bool SendVersionStatus;

		public string SendVersionName = "";

		public int BillPattern;

		public int BillType;

		public bool BillPayEnable;

		public int BillPay;

		public int BillNo;

		/// <summary>
		/// Set only when the bill setting has more than five parts; otherwise they stay 0 on a
		/// fresh instance.
		/// </summary>
		public int BillInvalidDate;

		public int BillUpdateDate;

		public DateTime LastCheckUpdate;

		public string ContractText = "";

		/// <summary>
		/// Logo and every int field below default to 2; Read takes each from a fixed position of
		/// ShowValues and Save writes it back to that same position.
		/// </summary>
		public int Logo = 2;

		public int Name = 2;

		public int Tel = 2;

		public int Address = 2;

		public int PrintDate = 2;

		public int AutoUpdate = 2;

		public int ShowNameInDown = 2;

		public int FactorNumber = 2;

		public int FactorDate = 2;

		public int FactorTel = 2;

		public int FactorMobile = 2;

		public int FactorAddress = 2;

		public int FactorRow = 2;

		public int FactorProductCode = 2;

		public int FactorUnit = 2;

		public int FactorCount = 2;

		public int FactorAmountFi = 2;

		public int FactorGroup = 2;

		public int FactorSubGroup = 2;

		public int FactorSerial = 2;

		public int FactorAmountLetter = 2;

		public int FactorDebtor = 2;

		public int FactorDebtorLetter = 2;

		public int FactorDesc = 2;

		public int FactorDeliveryLoc = 2;

		public int FactorEarnest = 2;

		public int FactorEarnestLetter = 2;

		public int FactorUserFullName = 2;

		public int FactorTableName = 2;

		public int FactorTableNo = 2;

		public int FactorStartTime = 2;

		public int FactorEndTime = 2;

		public int FactorDuration = 2;

		public int FactorSelectGroup = 2;

		public int FactorSelectSub = 2;

		public int DocCode = 2;

		public int DocDate = 2;

		public int DocTel = 2;

		public int DocAddress = 2;

		public int DocAccountName = 2;

		public int DocDesc = 2;

		public int DocAmountLetter = 2;

		public int DocSign = 2;

		public int FactorServiceName = 2;

		public int FactorServiceCount = 2;

		public int FactorServiceFi = 2;

		public int PersonCode = 2;

		public int PersonFatherName = 2;

		public int PersonMelliCode = 2;

		public int PersonShSh = 2;

		public int PersonJob = 2;

		public int PersonPic = 2;

		public int PersonAccount = 2;

		public int PersonCard = 2;

		public int PersonBank = 2;

		public int WorkInc = 2;

		public int WorkDec = 2;

		public int WorkHoliday = 2;

		public int WorkAbsence = 2;

		public int WorkMission = 2;

		public int WorkVacation = 2;

		public int WorkVacationYear = 2;

		public int WorkVacationRemained = 2;

		public int LoanRemained = 2;

		public int NumberLanguage = 2;

		public int DateLanguage = 2;

		public int EnterDateLanguage = 2;

		public int ShowMobile = 2;

		public int AutoStore = 2;

		public int ShowYourProfit = 2;

		public int DiscountUnit = 2;

		public int ShopPrice = 2;

		public int FactorA4 = 2;

		public int FactorA5 = 2;

		public int FactorRoll = 2;

		public int FactorRasmi = 2;

		public int FactorFinance = 2;

		public int FactorFinanceDebtor = 2;

		public int ProductAmountError = 2;

		public int ShowPercent = 2;

		public int PersonSeparation = 2;

		public int SimilarProduct = 2;

		public int PersonCount = 2;

		public int PreDebtor = 2;

		public int TpUID = 2;

		public int ToolbarImageSize = 2;

		public int MainToolbarImageSize = 2;

		public int PrintDateColor = 2;

		public int AutoSizeList = 2;

		public int FactorPrint = 2;

		public void Read()
		{
			char[] hashSeparator = new char[]
			{
				'#'
			};
			char[] separator = new char[]
			{
				' '
			};
			// Each setting lives in its own row: after every reader.Read() the code takes one
			// column, so successive rows supply successive items. The bool result of each Read()
			// is ignored, so the table must hold enough rows in the order the query returns them,
			// or the indexer throws.
			Utils.OpenConnection();
			// Item1 to Item19 fill indices 0 to 18, and the trailing * adds the table's columns
			// again from index 19, so indices 19 and above follow tblDisplay's own column order.
			OleDbDataReader oleDbDataReader = new OleDbCommand("SELECT Item1, Item2, Item3, Item4, Item5, Item6, Item7, Item8, Item9, Item10, Item11, Item12, Item13, Item14, Item15, Item16, Item17, Item18, Item19, * FROM tblDisplay", DatabaseHelper.MainConnection).ExecuteReader();
			oleDbDataReader.Read();
			this.NameText = oleDbDataReader[0].ToString();
			oleDbDataReader.Read();
			this.TelText = oleDbDataReader[1].ToString();
			oleDbDataReader.Read();
			this.AddressText = oleDbDataReader[2].ToString();
			oleDbDataReader.Read();
			this.FontText = oleDbDataReader[3].ToString();
			oleDbDataReader.Read();
			// The backup setting is 'auto#days#path', e.g. 'True#3#Backups' gives BackupAuto true,
			// BackupDays 3 and path 'Backups'; fewer than three parts or a non-boolean first part
			// throws and ends Read.
			string[] backupParts = oleDbDataReader[4].ToString().Split(hashSeparator);
			this.BackupAuto = bool.Parse(backupParts[0]);
			this.BackupDays = int.Parse(backupParts[1]);
			this.BackupPath = backupParts[2];
			try
			{
				// A null or empty column yields the fixed fallback date, and any exception from
				// parsing lands on the same date in the catch, so a bad last-backup value does not
				// stop Read.
				this.LastBackup = ((oleDbDataReader[5] != DBNull.Value && !string.IsNullOrEmpty(oleDbDataReader[5].ToString())) ? PersianDateHelper.ParseDateOrDefault(oleDbDataReader[5].ToString()) : new DateTime(2017, 1, 1));
			}
			catch
			{
				this.LastBackup = new DateTime(2017, 1, 1);
			}
			oleDbDataReader.Read();
			this.RoundText = oleDbDataReader[6].ToString();
			oleDbDataReader.Read();
			this.Currency = oleDbDataReader[7].ToString();
			// Copies the currency into CurrencyLabel's static field, so every user of that class
			// sees the value last loaded by any instance.
			CurrencyLabel.Currency = this.Currency;
			oleDbDataReader.Read();
			// Split on spaces, e.g. '10 20 30' gives Line '10,20,30'; fewer than three parts
			// throws.
			string[] lineParts = oleDbDataReader[8].ToString().Split(separator);
			this.Line = lineParts[0] + "," + lineParts[1] + "," + lineParts[2];
			// Without at least seven parts the back colours keep their previous values, empty on a
			// fresh instance.
			if (lineParts.Length >= 7)
			{
				this.BackColorTitle = lineParts[3];
				this.BackColorHeader = lineParts[4];
				this.BackColorOdd = lineParts[5];
				this.BackColorEven = lineParts[6];
			}
			oleDbDataReader.Read();
			// Kept as text here and parsed only after the connection is closed, with the other
			// delimited strings.
			string showValues = oleDbDataReader[9].ToString();
			oleDbDataReader.Read();
			// Company data split by Utils.SepRows: the first four parts are required, the seller,
			// company type and the part after it are optional.
			string[] companyParts = oleDbDataReader[10].ToString().Split(Utils.SepRows, StringSplitOptions.None);
			this.PostalCodeText = companyParts[0];
			this.NationalCodeText = companyParts[1];
			this.ShShText = companyParts[2];
			this.EconomicalCodeText = companyParts[3];
			if (companyParts.Length > 4)
			{
				this.SellerText = companyParts[4];
			}
			if (companyParts.Length > 5)
			{
				this.CompanyType = companyParts[5];
			}
			else
			{
				// A record with at most five parts gets this fixed company type, while SellerText
				// and YektaTax keep their prior values when their parts are absent.
				this.CompanyType = "Ssp.MstGcrd7r7f";
			}
			if (companyParts.Length > 6)
			{
				this.YektaTax = companyParts[6];
			}
			try
			{
				// The Read() call is inside the try, so a failure anywhere from fetching this row
				// to parsing it falls to the default.
				oleDbDataReader.Read();
				// Format is 'index#red#green#blue#layout'; a missing part or non-numeric value
				// throws into the catch.
				string[] backgroundParts = oleDbDataReader[11].ToString().Split(hashSeparator, StringSplitOptions.None);
				this.BackgroundIndex = int.Parse(backgroundParts[0]);
				this.BackgroundColor = Color.FromArgb(255, int.Parse(backgroundParts[1]), int.Parse(backgroundParts[2]), int.Parse(backgroundParts[3]));
				this.BackgroundLayoutIndex = int.Parse(backgroundParts[4]);
			}
			catch
			{
				// The default '0#0#0#221#0' gives background index 0, colour (0,0,221) fully
				// opaque, and layout 0.
				string[] defaultBackgroundParts = "0#0#0#221#0".Split(hashSeparator, StringSplitOptions.None);
				this.BackgroundIndex = int.Parse(defaultBackgroundParts[0]);
				this.BackgroundColor = Color.FromArgb(255, int.Parse(defaultBackgroundParts[1]), int.Parse(defaultBackgroundParts[2]), int.Parse(defaultBackgroundParts[3]));
				this.BackgroundLayoutIndex = int.Parse(defaultBackgroundParts[4]);
				// Stores the default as a new row only when no row already carries it, so repeated
				// failures do not keep adding rows.
				if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM tblDisplay WHERE Item12 = '0#0#0#221#0'") == 0)
				{
					DatabaseHelper.ExecuteNonQuery2("INSERT INTO tblDisplay(Item12) VALUES('0#0#0#221#0')");
				}
			}
			oleDbDataReader.Read();
			// This date is not wrapped in a try, so any exception the date parser raises here ends
			// Read.
			this.LastCheckUpdate = PersianDateHelper.ParseDateOrDefault(oleDbDataReader[13].ToString());
			oleDbDataReader.Read();
			this.SoftwareFontIndex = int.Parse(oleDbDataReader[14].ToString());
			this.SoftwareFont = Utils.GetSoftwareFont(this.SoftwareFontIndex);
			oleDbDataReader.Read();
			this.SearchCount = int.Parse(oleDbDataReader[7].ToString());
			oleDbDataReader.Read();
			this.TaxText = oleDbDataReader[16].ToString();
			// Blank or whitespace-only tax text is replaced with '9'.
			if (this.TaxText.Trim() == "")
			{
				this.TaxText = "9";
			}
			oleDbDataReader.Read();
			this.ExtraFontText = oleDbDataReader[17].ToString();
			oleDbDataReader.Read();
			this.ManualBackupPath = oleDbDataReader[18].ToString();
			oleDbDataReader.Read();
			this.PrivateKey = oleDbDataReader[10].ToString();
			oleDbDataReader.Read();
			string signText = oleDbDataReader[20].ToString();
			oleDbDataReader.Read();
			string priceBarcodeText = oleDbDataReader[21].ToString();
			oleDbDataReader.Read();
			// Web backup settings split by Utils.SepRows into thirteen required parts: auto flag,
			// day count, type, FTP server, user and password, mail server, port, SSL flag, mail
			// user, password, sender and receiver; a missing part or a bad number or boolean
			// throws.
			string[] webBackupParts = oleDbDataReader[22].ToString().Split(Utils.SepRows, StringSplitOptions.None);
			this.BackupWebAuto = bool.Parse(webBackupParts[0]);
			this.BackupWebDays = int.Parse(webBackupParts[1]);
			this.BackupWebType = int.Parse(webBackupParts[2]);
			this.BackupWebFtpServer = webBackupParts[3];
			this.BackupWebFtpUser = webBackupParts[4];
			this.BackupWebFtpPass = webBackupParts[5];
			this.BackupWebMailServer = webBackupParts[6];
			this.BackupWebPort = int.Parse(webBackupParts[7]);
			this.BackupWebSsl = bool.Parse(webBackupParts[8]);
			this.BackupWebMailUser = webBackupParts[9];
			this.BackupWebMailPass = webBackupParts[10];
			this.BackupWebMailSender = webBackupParts[11];
			this.BackupWebMailReceiver = webBackupParts[12];
			try
			{
				// Same null, empty and failure handling as LastBackup, with the same fallback
				// date.
				this.LastBackupWeb = ((oleDbDataReader[23] != DBNull.Value && !string.IsNullOrEmpty(oleDbDataReader[23].ToString())) ? PersianDateHelper.ParseDateOrDefault(oleDbDataReader[23].ToString()) : new DateTime(2017, 1, 1));
			}
			catch
			{
				this.LastBackupWeb = new DateTime(2017, 1, 1);
			}
			oleDbDataReader.Read();
			// Five required bill parts (pattern, type, pay flag, pay, number); once more than five
			// exist, both index 5 and index 6 are parsed, so a string with exactly six parts
			// throws.
			string[] billParts = oleDbDataReader[24].ToString().Split(Utils.SepRows, StringSplitOptions.None);
			this.BillPattern = int.Parse(billParts[0]);
			this.BillType = int.Parse(billParts[1]);
			this.BillPayEnable = bool.Parse(billParts[2]);
			this.BillPay = int.Parse(billParts[3]);
			this.BillNo = int.Parse(billParts[4]);
			if (billParts.Length > 5)
			{
				this.BillInvalidDate = int.Parse(billParts[5]);
				this.BillUpdateDate = int.Parse(billParts[6]);
			}
			oleDbDataReader.Read();
			this.SendVersionName = oleDbDataReader[25].ToString();
			// bool.Parse accepts only 'True' or 'False' in any case, with surrounding whitespace
			// allowed, so an empty status column throws.
			this.SendVersionStatus = bool.Parse(oleDbDataReader[26].ToString());
			oleDbDataReader.Read();
			this.ContractText = oleDbDataReader[27].ToString();
			// Reader and main connection close here; everything below only parses strings already
			// copied out, so it needs no database access.
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			// Each row of the sign text becomes one SignDesc, with rows split by SepRows and nine
			// columns split by SepCols. SignDescList has five slots, so a sixth row throws, and an
			// empty text still yields one empty row whose bool.Parse fails.
			string[] signRows = signText.Split(Utils.SepRows, StringSplitOptions.None);
			for (int i = 0; i < signRows.Length; i++)
			{
				string[] signCols = signRows[i].Split(Utils.SepCols, StringSplitOptions.None);
				this.SignDescList[i] = new SignDesc
				{
					SignEnable = bool.Parse(signCols[0]),
					SignCount = int.Parse(signCols[1]),
					Sign1 = signCols[2],
					Sign2 = signCols[3],
					Sign3 = signCols[4],
					Sign4 = signCols[5],
					SignDigitalEnable = bool.Parse(signCols[6]),
					DescEnable = bool.Parse(signCols[7]),
					Desc = signCols[8]
				};
			}
			// FontText must hold at least nineteen '#' parts: fifteen fonts, then the A4, A5 and
			// fish logo sizes and the fish width.
			string[] fontParts = this.FontText.Split(hashSeparator);
			for (int j = 0; j < 15; j++)
			{
				try
				{
					// A part that is missing or that ParseFont rejects falls back to Tahoma 10, so
					// one bad entry does not stop the remaining fonts from loading.
					this.Fonts[j] = ReceiptBuilder.ParseFont(fontParts[j]);
				}
				catch
				{
					this.Fonts[j] = new Font("Tahoma", 10f);
				}
			}
			// These four reads are not guarded: fewer than nineteen parts throws here, even though
			// the font loop tolerated missing entries.
			this.LogoSizeA4 = fontParts[15];
			this.LogoSizeA5 = fontParts[16];
			this.LogoSizeFish = fontParts[17];
			this.FishWidth = fontParts[18];
			string[] extraFontParts = this.ExtraFontText.Split(hashSeparator);
			for (int k = 0; k < 3; k++)
			{
				try
				{
					// Same per-entry fallback to Tahoma 10 for the three extra fonts.
					this.ExtraFonts[k] = ReceiptBuilder.ParseFont(extraFontParts[k]);
				}
				catch
				{
					this.ExtraFonts[k] = new Font("Tahoma", 10f);
				}
			}
			// RoundText is 'money#value', e.g. '1000#100' sets FormatMoney 1000 and FormatValue
			// 100; both parts are required.
			string[] roundParts = this.RoundText.Split(hashSeparator);
			this.FormatMoney = int.Parse(roundParts[0]);
			this.FormatValue = int.Parse(roundParts[1]);
			// Six required parts go to static PriceBarcodes fields: enable flag, product id,
			// amount and the pre, main and post counts; double.Parse reads the amount with the
			// current culture.
			string[] priceBarcodeParts = priceBarcodeText.Split(Utils.SepRows, StringSplitOptions.None);
			PriceBarcodes.PriceBarcodeEnable = bool.Parse(priceBarcodeParts[0]);
			PriceBarcodes.ProductID = int.Parse(priceBarcodeParts[1]);
			PriceBarcodes.ProductAmount = double.Parse(priceBarcodeParts[2]);
			PriceBarcodes.BarcodePreCount = int.Parse(priceBarcodeParts[3]);
			PriceBarcodes.BarcodeCount = int.Parse(priceBarcodeParts[4]);
			PriceBarcodes.BarcodePostCount = int.Parse(priceBarcodeParts[5]);
			// Positions 7, 42 and 43 are read by nothing here and Save writes them empty; every
			// position up to 93 must be present or an index throws.
			this.ShowValues = showValues.Split(hashSeparator);
			this.Logo = int.Parse(this.ShowValues[0]);
			this.Name = int.Parse(this.ShowValues[1]);
			this.Tel = int.Parse(this.ShowValues[2]);
			this.Address = int.Parse(this.ShowValues[3]);
			this.FactorGroup = int.Parse(this.ShowValues[4]);
			this.FactorSubGroup = int.Parse(this.ShowValues[5]);
			this.FactorSerial = int.Parse(this.ShowValues[6]);
			this.PrintDate = int.Parse(this.ShowValues[8]);
			this.FactorProductCode = int.Parse(this.ShowValues[9]);
			this.AutoUpdate = int.Parse(this.ShowValues[10]);
			this.FactorNumber = int.Parse(this.ShowValues[11]);
			this.FactorDate = int.Parse(this.ShowValues[12]);
			this.FactorTel = int.Parse(this.ShowValues[13]);
			this.FactorAddress = int.Parse(this.ShowValues[14]);
			this.FactorRow = int.Parse(this.ShowValues[15]);
			this.FactorUnit = int.Parse(this.ShowValues[16]);
			this.FactorCount = int.Parse(this.ShowValues[17]);
			this.FactorAmountFi = int.Parse(this.ShowValues[18]);
			this.FactorAmountLetter = int.Parse(this.ShowValues[19]);
			this.FactorDebtor = int.Parse(this.ShowValues[20]);
			this.FactorDebtorLetter = int.Parse(this.ShowValues[21]);
			this.FactorDesc = int.Parse(this.ShowValues[22]);
			this.FactorDeliveryLoc = int.Parse(this.ShowValues[23]);
			this.FactorEarnest = int.Parse(this.ShowValues[24]);
			this.FactorEarnestLetter = int.Parse(this.ShowValues[25]);
			this.FactorUserFullName = int.Parse(this.ShowValues[26]);
			this.FactorTableName = int.Parse(this.ShowValues[27]);
			this.FactorTableNo = int.Parse(this.ShowValues[28]);
			this.FactorStartTime = int.Parse(this.ShowValues[29]);
			this.FactorEndTime = int.Parse(this.ShowValues[30]);
			this.FactorDuration = int.Parse(this.ShowValues[31]);
			this.FactorSelectGroup = int.Parse(this.ShowValues[32]);
			this.FactorSelectSub = int.Parse(this.ShowValues[33]);
			this.DocCode = int.Parse(this.ShowValues[34]);
			this.DocDate = int.Parse(this.ShowValues[35]);
			this.DocTel = int.Parse(this.ShowValues[36]);
			this.DocAddress = int.Parse(this.ShowValues[37]);
			this.DocAccountName = int.Parse(this.ShowValues[38]);
			this.DocDesc = int.Parse(this.ShowValues[39]);
			this.DocAmountLetter = int.Parse(this.ShowValues[40]);
			this.DocSign = int.Parse(this.ShowValues[41]);
			// Indices 42 and 43 are skipped, matching the two empty slots Save writes after
			// DocSign.
			this.FactorServiceName = int.Parse(this.ShowValues[44]);
			this.FactorServiceCount = int.Parse(this.ShowValues[45]);
			this.FactorServiceFi = int.Parse(this.ShowValues[46]);
			this.PersonCode = int.Parse(this.ShowValues[47]);
			this.PersonFatherName = int.Parse(this.ShowValues[48]);
			this.PersonMelliCode = int.Parse(this.ShowValues[49]);
			this.PersonShSh = int.Parse(this.ShowValues[50]);
			this.PersonJob = int.Parse(this.ShowValues[51]);
			this.PersonPic = int.Parse(this.ShowValues[52]);
			this.PersonAccount = int.Parse(this.ShowValues[53]);
			this.PersonCard = int.Parse(this.ShowValues[54]);
			this.PersonBank = int.Parse(this.ShowValues[55]);
			this.WorkInc = int.Parse(this.ShowValues[56]);
			this.WorkDec = int.Parse(this.ShowValues[57]);
			this.WorkHoliday = int.Parse(this.ShowValues[58]);
			this.WorkAbsence = int.Parse(this.ShowValues[59]);
			this.WorkMission = int.Parse(this.ShowValues[60]);
			this.WorkVacation = int.Parse(this.ShowValues[61]);
			this.WorkVacationYear = int.Parse(this.ShowValues[62]);
			this.WorkVacationRemained = int.Parse(this.ShowValues[63]);
			this.LoanRemained = int.Parse(this.ShowValues[64]);
			this.NumberLanguage = int.Parse(this.ShowValues[65]);
			this.DateLanguage = int.Parse(this.ShowValues[66]);
			this.PaperSize = int.Parse(this.ShowValues[67]);
			this.ShowMobile = int.Parse(this.ShowValues[68]);
			this.AutoStore = int.Parse(this.ShowValues[69]);
			this.ShowYourProfit = int.Parse(this.ShowValues[70]);
			this.DiscountUnit = int.Parse(this.ShowValues[71]);
			this.ShopPrice = int.Parse(this.ShowValues[72]);
			this.FactorA4 = int.Parse(this.ShowValues[73]);
			this.FactorA5 = int.Parse(this.ShowValues[74]);
			this.FactorRoll = int.Parse(this.ShowValues[75]);
			this.FactorRasmi = int.Parse(this.ShowValues[76]);
			this.ToolbarImageSize = int.Parse(this.ShowValues[77]);
			this.MainToolbarImageSize = int.Parse(this.ShowValues[78]);
			this.EnterDateLanguage = int.Parse(this.ShowValues[79]);
			this.FactorMobile = int.Parse(this.ShowValues[80]);
			this.FactorFinance = int.Parse(this.ShowValues[81]);
			this.FactorFinanceDebtor = int.Parse(this.ShowValues[82]);
			this.ProductAmountError = int.Parse(this.ShowValues[83]);
			this.PrintDateColor = int.Parse(this.ShowValues[84]);
			this.ShowPercent = int.Parse(this.ShowValues[85]);
			this.PersonSeparation = int.Parse(this.ShowValues[86]);
			this.SimilarProduct = int.Parse(this.ShowValues[87]);
			this.PersonCount = int.Parse(this.ShowValues[88]);
			this.PreDebtor = int.Parse(this.ShowValues[89]);
			this.AutoSizeList = int.Parse(this.ShowValues[90]);
			this.FactorPrint = int.Parse(this.ShowValues[91]);
			this.TpUID = int.Parse(this.ShowValues[92]);
			// Index 93 is the last one read; later entries, such as the fifty empty ones Save
			// appends, are kept only in ShowValues.
			this.ShowNameInDown = int.Parse(this.ShowValues[93]);
		}

		/// <summary>
		/// Writes the raw ShowValues back to Item10 and then reloads through Read, so int fields
		/// changed since the last Read are replaced by what ShowValues holds.
		/// </summary>
		public void SaveValues()
		{
			Utils.OpenConnection();
			string joined = "";
			string[] showValues = this.ShowValues;
			// Each entry is followed by '#', including the last, e.g. ['1','2'] becomes '1#2#',
			// which splits back into three entries with an empty last one.
			for (int i = 0; i < showValues.Length; i++)
			{
				string value = showValues[i];
				joined = joined + value + "#";
			}
			// Single quotes are doubled to keep the SQL literal intact; with no WHERE clause every
			// row's Item10 receives the string, including the row Read takes it from.
			DatabaseHelper.ExecuteNonQuery2("UPDATE tblDisplay SET Item10 = '" + joined.Replace("'", "''") + "'");
			// The connection is closed before Read, which opens it again through
			// Utils.OpenConnection.
			DatabaseHelper.MainConnection.Close();
			this.Read();
		}

		/// <summary>
		/// Rebuilds the Item10 string from the int fields without touching ShowValues or calling
		/// Read, so ShowValues keeps its old entries until the next Read.
		/// </summary>
		public void Save()
		{
			Utils.OpenConnection();
			// Adjacent '#' pairs leave position 7 and positions 42 and 43 empty; moving or adding
			// a field here must be mirrored in Read's indices.
			string values = string.Concat(new string[]
			{
				this.Logo.ToString(),
				"#",
				this.Name.ToString(),
				"#",
				this.Tel.ToString(),
				"#",
				this.Address.ToString(),
				"#",
				this.FactorGroup.ToString(),
				"#",
				this.FactorSubGroup.ToString(),
				"#",
				this.FactorSerial.ToString(),
				"#",
				"#",
				this.PrintDate.ToString(),
				"#",
				this.FactorProductCode.ToString(),
				"#",
				this.AutoUpdate.ToString(),
				"#",
				this.FactorNumber.ToString(),
				"#",
				this.FactorDate.ToString(),
				"#",
				this.FactorTel.ToString(),
				"#",
				this.FactorAddress.ToString(),
				"#",
				this.FactorRow.ToString(),
				"#",
				this.FactorUnit.ToString(),
				"#",
				this.FactorCount.ToString(),
				"#",
				this.FactorAmountFi.ToString(),
				"#",
				this.FactorAmountLetter.ToString(),
				"#",
				this.FactorDebtor.ToString(),
				"#",
				this.FactorDebtorLetter.ToString(),
				"#",
				this.FactorDesc.ToString(),
				"#",
				this.FactorDeliveryLoc.ToString(),
				"#",
				this.FactorEarnest.ToString(),
				"#",
				this.FactorEarnestLetter.ToString(),
				"#",
				this.FactorUserFullName.ToString(),
				"#",
				this.FactorTableName.ToString(),
				"#",
				this.FactorTableNo.ToString(),
				"#",
				this.FactorStartTime.ToString(),
				"#",
				this.FactorEndTime.ToString(),
				"#",
				this.FactorDuration.ToString(),
				"#",
				this.FactorSelectGroup.ToString(),
				"#",
				this.FactorSelectSub.ToString(),
				"#",
				this.DocCode.ToString(),
				"#",
				this.DocDate.ToString(),
				"#",
				this.DocTel.ToString(),
				"#",
				this.DocAddress.ToString(),
				"#",
				this.DocAccountName.ToString(),
				"#",
				this.DocDesc.ToString(),
				"#",
				this.DocAmountLetter.ToString(),
				"#",
				this.DocSign.ToString(),
				"#",
				"#",
				"#",
				this.FactorServiceName.ToString(),
				"#",
				this.FactorServiceCount.ToString(),
				"#",
				this.FactorServiceFi.ToString(),
				"#",
				this.PersonCode.ToString(),
				"#",
				this.PersonFatherName.ToString(),
				"#",
				this.PersonMelliCode.ToString(),
				"#",
				this.PersonShSh.ToString(),
				"#",
				this.PersonJob.ToString(),
				"#",
				this.PersonPic.ToString(),
				"#",
				this.PersonAccount.ToString(),
				"#",
				this.PersonCard.ToString(),
				"#",
				this.PersonBank.ToString(),
				"#",
				this.WorkInc.ToString(),
				"#",
				this.WorkDec.ToString(),
				"#",
				this.WorkHoliday.ToString(),
				"#",
				this.WorkAbsence.ToString(),
				"#",
				this.WorkMission.ToString(),
				"#",
				this.WorkVacation.ToString(),
				"#",
				this.WorkVacationYear.ToString(),
				"#",
				this.WorkVacationRemained.ToString(),
				"#",
				this.LoanRemained.ToString(),
				"#",
				this.NumberLanguage.ToString(),
				"#",
				this.DateLanguage.ToString(),
				"#",
				this.PaperSize.ToString(),
				"#",
				this.ShowMobile.ToString(),
				"#",
				this.AutoStore.ToString(),
				"#",
				this.ShowYourProfit.ToString(),
				"#",
				this.DiscountUnit.ToString(),
				"#",
				this.ShopPrice.ToString(),
				"#",
				this.FactorA4.ToString(),
				"#",
				this.FactorA5.ToString(),
				"#",
				this.FactorRoll.ToString(),
				"#",
				this.FactorRasmi.ToString(),
				"#",
				this.ToolbarImageSize.ToString(),
				"#",
				this.MainToolbarImageSize.ToString(),
				"#",
				this.EnterDateLanguage.ToString(),
				"#",
				this.FactorMobile.ToString(),
				"#",
				this.FactorFinance.ToString(),
				"#",
				this.FactorFinanceDebtor.ToString(),
				"#",
				this.ProductAmountError.ToString(),
				"#",
				this.PrintDateColor.ToString(),
				"#",
				this.ShowPercent.ToString(),
				"#",
				this.PersonSeparation.ToString(),
				"#",
				this.SimilarProduct.ToString(),
				"#",
				this.PersonCount.ToString(),
				"#",
				this.PreDebtor.ToString(),
				"#",
				this.AutoSizeList.ToString(),
				"#",
				this.FactorPrint.ToString(),
				"#",
				this.TpUID.ToString(),
				"#",
				this.ShowNameInDown.ToString()
			});
			// Fifty trailing '#' make the split produce empty entries at positions 94 to 143 after
			// ShowNameInDown at 93.
			for (int i = 0; i < 50; i++)
			{
				values += "#";
			}
			// Only integer text and '#' go into this string, so no quote doubling is needed; like
			// SaveValues it updates Item10 on every row.
			DatabaseHelper.ExecuteNonQuery2("UPDATE tblDisplay SET Item10 =  '" + values + "'");
			DatabaseHelper.MainConnection.Close();
		}

	}

}
