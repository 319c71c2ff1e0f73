/*
 * Shows a spreadsheet import wizard that fits the configured software edition, then writes the
 * imported fee rows into the main OleDb database. ShowImportWizard uses
 * AppState.ProgramSettings.SelectedSoftware to pick one of four Import* methods. Each Import*
 * method builds an ExcelData from a two-row string table, one Insert* method as its row callback
 * and a list of ExcelField definitions, then shows ExcelImportWizardForm modally. Each Insert*
 * method seeds local id counters from the current maximum _Counter values, then walks the valid
 * rows. For each row it resolves or creates lookup rows for years and terminals, runs a chain of
 * duplicate checks, then inserts, updates or ignores the bill and records that outcome on the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Classes;
using ValdaLor.Forms;
using ValdaLor.Code;
using Database.Maintenance;

namespace App.Import
{
    /// <summary>
    /// Static-only entry point for fee imports. It keeps no fields, so every piece of state
    /// (counters, looked-up ids, the open connection) lives in locals of one Insert* call and is
    /// rebuilt on the next import.
    /// </summary>
    class ImportFees
    {
        /// <summary>
        /// Entry point for the import command. It picks exactly one wizard configuration from the
        /// selected software, and only editions not matched by the chain below get the default
        /// layout.
        /// </summary>
        public static void ShowImportWizard()
        {
            // AccountingPlus and AS share the accounting layout. Each branch returns right after
            // its wizard closes, which is what keeps ImportDefault from also running for these
            // editions.
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS) {
                ImportAccounting();
                return;
            } else if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory) {
                ImportInventory();
                return;
            } else if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order) {
                ImportOrder();
                return;
            }

            // Reached only when SelectedSoftware matches none of AccountingPlus, AS, Inventory or
            // Order, so any edition added later lands here unless a new branch is added above.
            ImportDefault();
        }

        /// <summary>
        /// Default layout. It pairs the column captions and names with InsertDefault, which later
        /// reads each row's Values by position, so the order of columns matters as much as their
        /// names.
        /// </summary>
        private static void ImportDefault()
        {
            // The first inner array holds the displayed captions and the second the matching
            // internal names, one pair per column index (0 to 14). The trailing argument is the
            // method that receives the rows and the update-only flag.
            ExcelData excelData = new ExcelData(new string[,] { {
                    "شماره قبض",//0
                    "شماره کدکل",
                    "شماره حساب دانشجو",
                    "شماره ملی دانشجو",
                    "شماره درست",
                    "نام دانشجو",//5
                    "تاریخ قبض",
                    "مبلغ",
                    "تاریخ صدور",
                    "تاریخ سررسید",
                    "محل صدور(کد ترمینال)",
                    "مبلغ محاسباتی",
                    "درصد تخفیف",
                    "مبلغ خدمات",
                    "شرح"
                }, {
                    "_BillNumber",//0
                    "_BillIndex",
                    "_StuNumber",
                    "_StuNationalCode",
                    "_StuTrueNumber",
                    "_StuName",//5
                    "_BillDate",
                    "_BillValue",
                    "_IssueDate",
                    "_ExpireDate",
                    "_Terminal",//10
                    "_BillCalcValue",
                    "_DiscountRatio",
                    "_ServiceAmount",
                    "_Description"
                } }, InsertDefault);
            // Each field gets a default value that matches its declared type: an empty string for
            // String and 0d for Double. InsertDefault casts row values with (string) and (double),
            // and a boxed value of the other type throws InvalidCastException, which that method's
            // per-row catch records as a failure.
            excelData.Fields.Add(new ExcelField("_BillNumber", true, "شماره قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillIndex", true, "شماره کدکل", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuNumber", false, "شماره حساب دانشجو", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuNationalCode", true, "شماره ملی دانشجو", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuTrueNumber", true, "شماره درست", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillDate", true, "تاریخ قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillValue", true, "مبلغ", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_IssueDate", true, "تاریخ صدور", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_ExpireDate", true, "تاریخ سررسید", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_StuName", true, "", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_Terminal", true, "محل صدور(کد ترمینال)", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillCalcValue", true, "مبلغ محاسباتی", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_DiscountRatio", true, "درصد تخفیف", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_Description", true, "شرح", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("", true, "", null, ExcelDataType.Double, 0d));
            // ShowDialog blocks until the wizard closes, so ImportDefault, and ShowImportWizard
            // with it, returns only after the user has finished or cancelled the wizard.
            ExcelImportWizardForm excelImportWizardForm = new ExcelImportWizardForm(excelData);
            excelImportWizardForm.ShowDialog();
        }

        /// <summary>
        /// Accounting layout for the AccountingPlus and AS editions. The header table here has 18
        /// columns, which InsertAccounting reads by index up to Values[17].
        /// </summary>
        private static void ImportAccounting()
        {
            // Column indexes 0 to 17 in the first inner array line up with the entries of the
            // second. Some entries in the second array are resolved at run time through
            // StringTable2.StringTable.Lookup2 rather than written out.
            ExcelData excelData = new ExcelData(new string[,] { {
                    "_StuNumber",//0
                    "_Description",
                    "_Date",
                    "_RegNumber",
                    "_StuName",
                    "تاریخ قبض",//5
                    "مبلغ",
                    "درصد تخفیف",
                    "مبلغ خدمات",
                    "تاریخ سررسید",
                    "تاریخ صدور", //10
                    "شماره حساب دانشجو",
                    "عنوان حسابداری دانشجو",
                    "شماره دانشجو",
                    "شماره ملی",
                    "عنوان حسابداری درآمد تخفیف",
                    "شرح",
                    "شماره حسابداری تخفیف"
                }, {
                    "شماره کدکل",
                    "_CalcAmount",
                    "صندوق",
                    "محل صدور(کد ترمینال)",
                    "شماره درست",
                    "شماره سند",
                    "شماره قبض",
                    "شماره ثبت نام",
                    "شماره اساس",
                    "شماره ردیف",
                    "شماره دانشکده",
                    StringTable2.StringTable.Lookup2(~1937898827 ^ -1937898136),
                    StringTable2.StringTable.Lookup2(-2031213979 - -1845085182 ^ -186129985),
                    "",
                    StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15488287),
                    StringTable2.StringTable.Lookup2(722281374 + 97391484 ^ 819489196),
                    "",
                    StringTable2.StringTable.Lookup2(930200866 ^ 930193462)
                } }, InsertAccounting);
            // These definitions, with their types and default values, describe what the wizard
            // collects. InsertAccounting relies on index positions in each row's Values rather
            // than on these names.
            excelData.Fields.Add(new ExcelField("_Description", true, "شرح", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_Date", true, "تاریخ قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("شماره حساب دانشجو", false, "_StuNumber", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_RegNumber", true, "شماره ثبت نام", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuNumber", true, "شماره دانشجو", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("شماره ملی", true, "_StuNationalCode", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuName", true, "تاریخ قبض", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_BillValue", true, "مبلغ", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_Date", true, "تاریخ صدور", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_ExpireDate", true, "تاریخ سررسید", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("", true, "", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_DiscountRatio", true, "درصد تخفیف", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("شماره حسابداری تخفیف", true, "_Description", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_Terminal", true, "محل صدور(کد ترمینال)", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_ServiceAmount", true, "مبلغ خدمات", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_BillIndex", true, "شماره کدکل", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_BillNumber", true, "شماره قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillCalcValue", true, "مبلغ محاسباتی", null, ExcelDataType.Double, 0d));
            // Modal like the other layouts: control returns here only once the form closes.
            ExcelImportWizardForm excelImportWizardForm = new ExcelImportWizardForm(excelData);
            excelImportWizardForm.ShowDialog();
        }

        /// <summary>
        /// Inventory layout. Its 12 header columns (indexes 0 to 11) match the highest index
        /// InsertInventory reads, Values[11], which supplies the width.
        /// </summary>
        private static void ImportInventory()
        {
            // The second inner array starts with the literal "1", holds three empty entries at
            // indexes 7 to 9, and resolves the rest through Lookup2. The callback is
            // InsertInventory.
            ExcelData excelData = new ExcelData(new string[,] { {
                        "شماره قبض",//0
                        "شماره کدکل",
                        "شماره حساب دانشجو",
                        "شماره ملی دانشجو",
                        "شماره درست",
                        "نام دانشجو",//5
                        "تاریخ قبض",
                        "مبلغ",
                        "تاریخ صدور",
                        "تاریخ سررسید",
                        "محل صدور(کد ترمینال)",//10
                        "مبلغ محاسباتی"
                    }, {
                        "1",
                        StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415323256),
                        StringTable2.StringTable.Lookup2(1814884123 ^ 1815064945),
                        StringTable2.StringTable.Lookup2(1249911370 ^ 1250131136),
                        StringTable2.StringTable.Lookup2(-2070808395 + 921730308 ^ -1149162719),
                        StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505801176),
                        StringTable2.StringTable.Lookup2(1585647607 ^ 1585645611),
                        "",
                        "",
                        "",
                        StringTable2.StringTable.Lookup2(357530169 ^ 357531109),
                        StringTable2.StringTable.Lookup2(2083407048 ^ 2083330686)
                    } }, InsertInventory);
            // Field definitions for the inventory wizard. String fields default to "" and Double
            // fields to 0d, which InsertInventory's casts and empty-string checks depend on.
            excelData.Fields.Add(new ExcelField("_BillNumber", true, "شماره قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillIndex", true, "شماره کدکل", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuNumber", false, "شماره حساب دانشجو", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuNationalCode", true, "شماره ملی دانشجو", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuTrueNumber", true, "شماره درست", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillDate", true, "تاریخ قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillValue", true, "مبلغ", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_StuName", true, "", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_Terminal", true, "محل صدور(کد ترمینال)", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillCalcValue", true, "مبلغ محاسباتی", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_DiscountRatio", true, "درصد تخفیف", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_ServiceAmount", true, "مبلغ خدمات", null, ExcelDataType.Double, 0d));
            // The wizard runs modally and returns control to ShowImportWizard when closed.
            ExcelImportWizardForm excelImportWizardForm = new ExcelImportWizardForm(excelData);
            excelImportWizardForm.ShowDialog();
        }

        /// <summary>
        /// Order layout. It is the only one whose columns start with a receipt number. It pairs 11
        /// columns (indexes 0 to 10) with InsertOrder, which reads Values[10] as the service
        /// amount.
        /// </summary>
        private static void ImportOrder()
        {
            // Captions in the first inner array and internal names in the second are paired by
            // index, as the //0, //5 and //10 markers show.
            ExcelData excelData = new ExcelData(new string[,] { {
                        "شماره رسید",//0
                        "شماره قبض",
                        "شماره ثبت نام",
                        "شماره درست",
                        "نام دانشجو",
                        "تاریخ قبض",//5
                        "مبلغ",
                        "مبلغ محاسباتی",
                        "تاریخ سررسید",
                        "شماره اساس",
                        "شماره حساب"//10
                    }, {
                        "_Reciept",//0
                        "_BillIndex",
                        "_RegistNumber",
                        "_StuTrueNumber",
                        "_StuName",
                        "_BillDate",//5
                        "_BillValue",
                        "_BillCalcValue",
                        "_ExpireDate",
                        "_Location",
                        "_BalanceCode"//10
                    } }, InsertOrder);
            // Field list for the order wizard. Values typed Double default to 0d and are read back
            // in InsertOrder with (double) casts.
            excelData.Fields.Add(new ExcelField("_Reciept", true, "شماره رسید", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillIndex", true, "شماره قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_StuNumber", false, "شماره حساب دانشجو", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillDate", true, "تاریخ قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BillValue", true, "مبلغ قبض", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_BillCalcValue", true, "مبلغ محاسباتی قبض", null, ExcelDataType.Double, 0d));
            excelData.Fields.Add(new ExcelField("_ExpireDate", true, "تاریخ سررسید", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_Location", true, "محل صدور", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_BalanceCode", true, "شماره حساب قبض", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("_RegistDate", true, "تاریخ ثبت", null, ExcelDataType.String, ""));
            excelData.Fields.Add(new ExcelField("", true, "مبلغ", null, ExcelDataType.Double, 0d));
            // Shows the order wizard modally.
            ExcelImportWizardForm excelImportWizardForm = new ExcelImportWizardForm(excelData);
            excelImportWizardForm.ShowDialog();
        }

        #region insert default

        /// <summary>
        /// Writes default-layout rows into _DK_Payment_Bills on the main connection. For each valid
        /// row it resolves the issue year, the expiry year and the terminal, looks up the bill
        /// index, and then chooses between Ignored, Insert, Update and Fail. updateOnly decides
        /// whether a row whose bill index already exists is updated or left as Ignored. When it
        /// returns normally, the result is true.
        /// </summary>
        private static bool InsertDefault(List<ExcelRow> rows, bool updateOnly)
        {
            // Per-row ids filled by the lookup sections. Every row assigns each of them on both
            // branches before use, so no value carries over from the previous row.
            int IssueDate = 0;
            int ExpireDate = 0;
            int TerminalId = 0, IntegrationId = 0;

            Utils.OpenConnection();

            #region get counter

            // Seeds counters for new rows: each insert below first increments the matching local
            // counter and uses the new value as _Counter. Example: if Max(_Counter) is 41, the
            // first new row gets 42 and the next one 43, without re-reading the table between
            // rows.
            OleDbCommand command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_Bills", DatabaseHelper.MainConnection);
            int latestIssueId = 0;
            // On an empty table MAX returns DBNull, and casting DBNull to int throws. The empty
            // catch turns that case into a counter of 0, so the first inserted row gets 1.
            try {
                latestIssueId = (int)command.ExecuteScalar();
            } catch {
            }

            // Same seeding for the bill-index counter. This counter also supplies the _Counter of
            // newly inserted bills further down.
            int latestBillIndexID = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_BillIndexs", DatabaseHelper.MainConnection);
            try {
                latestBillIndexID = (int)command.ExecuteScalar();
            } catch {
            }

            // Terminal counter. It is incremented only when a terminal value in the sheet has no
            // matching _DK_Payment_Terminals row.
            int latestTerminalId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_Terminals", DatabaseHelper.MainConnection);
            try {
                latestTerminalId = (int)command.ExecuteScalar();
            } catch {
            }

            // Seeded from _DK_StudentIntegrations. In this method it is used only as the id when
            // the issue-date section creates a _DK_ExYears row.
            int latestDKIntegId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_StudentIntegrations", DatabaseHelper.MainConnection);
            try {
                latestDKIntegId = (int)command.ExecuteScalar();
            } catch {
            }

            #endregion

            // Rows with IsValid false are skipped entirely. Their AddResult and Desc stay as the
            // wizard set them.
            for (int i = 0; i < rows.Count; i++) {
                if (rows[i].IsValid) {
                    // The try covers one row only, so a failed lookup, cast or insert marks just
                    // that row as Fail and the loop goes on with the next.
                    try {
                        #region تاریخ صدور و رسید 
                        // An empty cell does not trigger a lookup and uses id 1 for the issue
                        // year.
                        if ((string)rows[i].Values[5] == "") {
                            IssueDate = 1;
                        } else {
                            // Finds a year whose _DateBegin is on or after the cell value. The
                            // comparison uses the stored values as they are, and without ORDER BY
                            // the id taken is whichever matching row the reader returns first.
                            command = new OleDbCommand("SELECT _Counter FROM _DK_ExYears WHERE _DateBegin >= @Date", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Date", (string)rows[i].Values[5]);
                            OleDbDataReader myrder = command.ExecuteReader();
                            // HasRows then a single Read takes only the first matching row; any
                            // further matches are ignored.
                            if (myrder.HasRows) {
                                myrder.Read();
                                IssueDate = (int)myrder["_Counter"];
                            } else {
                                IssueDate = 0;
                            }
                            // The reader must be closed before the next command runs, because the
                            // connection can't execute another command while a reader on it is
                            // open.
                            myrder.Close();

                            // No matching year: a new _DK_ExYears row is created with the next
                            // counter value and the cell text as both title and begin date, and
                            // its id is used from then on. A later row with the same text then
                            // finds this year instead of creating another.
                            if (IssueDate == 0) {
                                latestDKIntegId++;
                                command = new OleDbCommand("INSERT INTO _DK_ExYears (_Counter, _Title, _DateBegin) VALUES (@Counter, @Title, @Date)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestDKIntegId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[5]);
                                command.ExecuteNonQuery();
                                IssueDate = latestDKIntegId;
                            }
                        }
                        #endregion

                        #region تاریخ سررسید
                        // Expiry year, resolved like the issue year but from column 0, with id 1
                        // when the cell is empty.
                        if ((string)rows[i].Values[0] == "") {
                            ExpireDate = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_ExYears WHERE _DateBegin >= @Date", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Date", (string)rows[i].Values[0]);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                ExpireDate = (int)myrder["_Counter"];
                            } else {
                                ExpireDate = 0;
                            }
                            myrder.Close();

                            // Creates the missing year with the next value of a separate local
                            // counter, so within one call the two year sections never hand out ids
                            // from the same sequence.
                            if (ExpireDate == 0) {
                                latestIssueId++;
                                command = new OleDbCommand("INSERT INTO _DK_ExYears (_Counter, _Title, _DateBegin) VALUES (@Counter, @Title, @Date)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestIssueId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[0]);
                                command.ExecuteNonQuery();
                                ExpireDate = latestIssueId;
                            }
                        } 
                        #endregion

                        #region ترمینال

                        // Terminal lookup by its code in column 1. An empty cell gives terminal id
                        // 1 without any query.
                        if ((string)rows[i].Values[1] == "") {
                            TerminalId = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_Terminals WHERE _TerminalID = @TerminalId", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@TerminalId", (string)rows[i].Values[1]);
                            command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51431332), ExpireDate);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                TerminalId = (int)myrder["_Counter"];
                            } else {
                                TerminalId = 0;
                            }
                            myrder.Close();
                            // A terminal code not yet in _DK_Payment_Terminals gets a new row,
                            // using the code as _Title and the next terminal counter as _Counter.
                            if (TerminalId == 0) {
                                latestTerminalId++;
                                command = new OleDbCommand("INSERT INTO _DK_Payment_Terminals (_Counter, _Title, _TerminalID) VALUES (@Counter, @Title, @TerminalId)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestTerminalId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[1]);
                                command.Parameters.AddWithValue("@TerminalId", ExpireDate);
                                command.ExecuteNonQuery();
                                TerminalId = latestTerminalId;
                            }
                        }

                        #endregion

                        #region شماره کدکل

                        // Looks up the bill index whose _Title equals column 2. Unlike the years
                        // and terminals, it is never created here: IntegrationId stays 0 when
                        // nothing matches, and that 0 later selects the insert branch.
                        command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_BillIndexs WHERE _Title = @StuNumber", DatabaseHelper.MainConnection);
                        command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[2]);
                        command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-(-1878420041) ^ 1878328107), TerminalId);
                        OleDbDataReader reader = command.ExecuteReader();
                        if (reader.HasRows) {
                            reader.Read();
                            IntegrationId = (int)reader["_Counter"];
                        } else {
                            IntegrationId = 0;
                        }
                        // Closed before RecordExists runs, for the same open-reader rule as above.
                        reader.Close();

                        #endregion

                        // Strips every occurrence of the string returned by
                        // StringTools.AddHiddenChar from columns 4 and 10. It writes the result
                        // back into the row, so the duplicate checks below and the inserted values
                        // both use the stripped text.
                        rows[i].Values[4] = ((string)rows[i].Values[4]).Replace(StringTools.AddHiddenChar(), "");
                        rows[i].Values[10] = ((string)rows[i].Values[10]).Replace(StringTools.AddHiddenChar(), "");

                        // The checks form an ordered chain: the first one that holds marks the row
                        // Ignored and no later branch runs. An empty value in the checked column
                        // skips its database lookup.
                        if ((string)rows[i].Values[3] != "" && DatabaseHelper.RecordExists("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[3],
                            "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[4] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[4],
                            "_TuitionSerial", (string)rows[i].Values[4], "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[10] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[10],
                            "_John", (string)rows[i].Values[10], "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[10] != "" && (string)rows[i].Values[10] == (string)rows[i].Values[4]) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if (IntegrationId == 0) {
                            // The new bill takes the next value of the bill-index counter as its
                            // _Counter. Example: with Max 120 in _DK_Payment_BillIndexs, the first
                            // inserted bill gets 121.
                            latestBillIndexID++;
                            // OleDb matches parameters to placeholders by position, not by name,
                            // so which value lands in which column follows the order of the
                            // AddWithValue calls below.
                            command = new OleDbCommand("INSERT INTO _DK_Payment_Bills ([_Counter], [_BillIndex], [_StuNumber], [_StuNationalCode], [_StuTrueNumber], [_StuName], [_BillDate], [_BillValue], [_IssueDate], [_ExpireDate], [_Terminal], [_BillCalcValue], [_DiscountRatio], [_ServiceAmount], [_Description], [_TuitionSerial], [_John], [_Discount], [_Service], [_UserID]) VALUES (@Counter, @BillIndex, @StuNumber, @StuNationalCode, @StuTrueNumber, @StuName, @BillDate, @BillValue, @IssueDate, @ExpireDate, @Terminal, @BillCalcValue, @DiscountRatio, @ServiceAmount, @Description, @TuitionSerial, @John, @Discount, @Service, @UserID)", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Counter", latestBillIndexID);
                            command.Parameters.AddWithValue("@BillIndex", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[3]);
                            command.Parameters.AddWithValue("@BillDate", (double)rows[i].Values[8]);
                            command.Parameters.AddWithValue("@BillValue", (double)rows[i].Values[6]);
                            command.Parameters.AddWithValue("@BillCalcValue", (double)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@StuTrueNumber", (string)rows[i].Values[9]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            command.Parameters.AddWithValue("@IssueDate", IssueDate);
                            command.Parameters.AddWithValue("@StuNationalCode", (string)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[10]);
                            command.Parameters.AddWithValue("@DiscountRatio", (double)rows[i].Values[11]);
                            command.Parameters.AddWithValue("@ServiceAmount", (double)rows[i].Values[12]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.Parameters.AddWithValue("@Description", (string)rows[i].Values[13]);
                            command.Parameters.AddWithValue("@Service", (double)rows[i].Values[14]);
                            command.ExecuteNonQuery();
                            // Insert is recorded only after ExecuteNonQuery returns; an exception
                            // from it goes to the catch, and the row is marked Fail.
                            rows[i].AddResult = AddDBResult.Insert;

                        } else if (updateOnly) {
                            command = new OleDbCommand("UPDATE _DK_Payment_Bills SET [_BillIndex] = @BillIndex, [_StuNumber] = @StuNumber, [_StuNationalCode] = @StuNationalCode, [_StuTrueNumber] = @StuTrueNumber, [_StuName] = @StuName, [_BillDate] = @BillDate, [_BillValue] = @BillValue, [_IssueDate] = @IssueDate, [_ExpireDate] = @ExpireDate, [_Terminal] = @Terminal, [_BillCalcValue] = @BillCalcValue, [_DiscountRatio] = @DiscountRatio, [_ServiceAmount] = @ServiceAmount, [_Description] = @Description, [_TuitionSerial] = @TuitionSerial, [_John] = @John, [_Discount] = @discount, [_Service] = @serviceamnt, [_UserID] = @UserID WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@BillIndex", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[3]);
                            command.Parameters.AddWithValue("@BillDate", (double)rows[i].Values[8]);
                            command.Parameters.AddWithValue("@BillValue", (double)rows[i].Values[6]);
                            command.Parameters.AddWithValue("@BillCalcValue", (double)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@StuTrueNumber", (string)rows[i].Values[9]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            command.Parameters.AddWithValue("@IssueDate", IssueDate);
                            command.Parameters.AddWithValue("@StuNationalCode", (string)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[10]);
                            command.Parameters.AddWithValue("@DiscountRatio", (double)rows[i].Values[11]);
                            command.Parameters.AddWithValue("@ServiceAmount", (double)rows[i].Values[12]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.Parameters.AddWithValue("@Description", (string)rows[i].Values[13]);
                            command.Parameters.AddWithValue("@Service", (double)rows[i].Values[14]);

                            // The id for the WHERE clause is added last.
                            command.Parameters.AddWithValue("@Id", IntegrationId);
                            command.ExecuteNonQuery();
                            rows[i].AddResult = AddDBResult.Update;
                        } else {
                            rows[i].AddResult = AddDBResult.Ignored;
                        }

                      
                    } catch {
                        rows[i].AddResult = AddDBResult.Fail;
                        rows[i].Desc = "خطا در افزودن به بانک اطلاعاتی";
                    }
                }
            }
            // Closes the shared main connection after all rows. An exception thrown before the
            // loop, for example by Utils.OpenConnection, leaves this method before reaching this
            // line.
            DatabaseHelper.MainConnection.Close();
            // Per-row outcomes live in each row's AddResult, so a normal return always yields
            // true.
            return true;
        }

        #endregion

        #region insert accounting

        /// <summary>
        /// Accounting variant of the row writer. Besides the bill row it can add or update a
        /// _DK_DailyIntegrations row whenever the discount, description, length or width columns
        /// differ from their defaults. It reads an extra setting from _DK_Settings and, like
        /// InsertDefault, returns true on a normal finish.
        /// </summary>
        private static bool InsertAccounting(List<ExcelRow> rows, bool updateOnly)
        {
            int IssueDate = 0;
            int ExpireDate = 0;
            int TerminalId = 0, IntegrationId = 0;

            Utils.OpenConnection();

            #region get counter

            // Counters are seeded the same way as in InsertDefault: Max(_Counter) per table, with
            // 0 when the table is empty or the cast fails.
            OleDbCommand command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_Bills", DatabaseHelper.MainConnection);
            int latestIssueId = 0;
            try {
                latestIssueId = (int)command.ExecuteScalar();
            } catch {
            }

            int latestBillIndexID = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_BillIndexs", DatabaseHelper.MainConnection);
            try {
                latestBillIndexID = (int)command.ExecuteScalar();
            } catch {
            }

            int latestTerminalId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_Terminals", DatabaseHelper.MainConnection);
            try {
                latestTerminalId = (int)command.ExecuteScalar();
            } catch {
            }

            int latestDKIntegId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_StudentIntegrations", DatabaseHelper.MainConnection);
            try {
                latestDKIntegId = (int)command.ExecuteScalar();
            } catch {
            }

            // Extra counter for the _DK_DailyIntegrations rows that only this method and
            // InsertInventory write.
            int latestIntegId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_DailyIntegrations", DatabaseHelper.MainConnection);
            try {
                latestIntegId = (int)command.ExecuteScalar();
            } catch {
            }

            // Stays 1 when _DK_Settings has no rows. Otherwise it takes the first returned row's
            // _Counter and is used as _BillCounter on every daily-integration row this call writes
            // or looks up.
            int BillIndexId = 1;

            command = new OleDbCommand("SELECT _Counter FROM _DK_Settings", DatabaseHelper.MainConnection);
            
            // This reader is outside the per-row try. A failure here, or an int.Parse failure on a
            // non-numeric _Counter, leaves the method before any row is processed.
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.HasRows) {
                reader.Read();
                BillIndexId = int.Parse(reader["_Counter"].ToString());
            }
            // Closed before the loop because the same connection runs every later command; the
            // variable is reused for the bill-index lookup.
            reader.Close();
            #endregion

            // Only valid rows are processed, and each has its own try so a failure is recorded per
            // row.
            for (int i = 0; i < rows.Count; i++) {
                if (rows[i].IsValid) {
                    try {
                        #region تاریخ صدور 
                        // An empty column 5 selects issue year 1. Otherwise the _DK_ExYears
                        // lookup-or-create runs as in InsertDefault.
                        if ((string)rows[i].Values[5] == "") {
                            IssueDate = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_ExYears WHERE _DateBegin >= @Date", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Date", (string)rows[i].Values[5]);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                IssueDate = (int)myrder["_Counter"];
                            } else {
                                IssueDate = 0;
                            }
                            myrder.Close();

                            // Creates the missing year row with the next value of the counter
                            // seeded from _DK_StudentIntegrations, and reuses its id for this row.
                            if (IssueDate == 0) {
                                latestDKIntegId++;
                                command = new OleDbCommand("INSERT INTO _DK_ExYears (_Counter, _Title, _DateBegin) VALUES (@Counter, @Title, @Date)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestDKIntegId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[5]);
                                command.ExecuteNonQuery();
                                IssueDate = latestDKIntegId;
                            }
                        }

                        #endregion

                        #region تاریخ رسید
                        // The second year id, from column 0, uses its own counter when a year has
                        // to be created.
                        if ((string)rows[i].Values[0] == "") {
                            ExpireDate = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_ExYears WHERE _DateBegin >= @Date", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Date", (string)rows[i].Values[0]);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                ExpireDate = (int)myrder["_Counter"];
                            } else {
                                ExpireDate = 0;
                            }
                            myrder.Close();

                            if (ExpireDate == 0) {
                                latestIssueId++;
                                command = new OleDbCommand("INSERT INTO _DK_ExYears (_Counter, _Title, _DateBegin) VALUES (@Counter, @Title, @Date)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestIssueId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[0]);
                                command.ExecuteNonQuery();
                                ExpireDate = latestIssueId;
                            }
                        }
                        #endregion

                        #region ترمینال

                        // An empty terminal cell gives id 1. Otherwise the terminal is looked up
                        // by its code and created on a miss.
                        if ((string)rows[i].Values[1] == "") {
                            TerminalId = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_Terminals WHERE _TerminalID = @TerminalId", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@TerminalId", (string)rows[i].Values[1]);
                            command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-764666117 ^ -764446229), ExpireDate);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                TerminalId = (int)myrder["_Counter"];
                            } else {
                                TerminalId = 0;
                            }
                            myrder.Close();
                            // The new terminal's _Counter comes from latestTerminalId, so several
                            // new codes in one sheet get consecutive ids.
                            if (TerminalId == 0) {
                                latestTerminalId++;
                                command = new OleDbCommand("INSERT INTO _DK_Payment_Terminals (_Counter, _Title, _TerminalID) VALUES (@Counter, @Title, @TerminalId)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestTerminalId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[1]);
                                command.Parameters.AddWithValue("@TerminalId", ExpireDate);
                                command.ExecuteNonQuery();
                                TerminalId = latestTerminalId;
                            }
                        }

                        #endregion

                        #region شماره کدکل

                        // Finds the bill index by _Title from column 2. A miss leaves
                        // IntegrationId 0, which routes the row to the insert branch below.
                        command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_BillIndexs WHERE _Title = @StuNumber", DatabaseHelper.MainConnection);
                        command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[2]);
                        command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1883453594 ^ 1883263480), TerminalId);
                        reader = command.ExecuteReader();
                        if (reader.HasRows) {
                            reader.Read();
                            IntegrationId = (int)reader["_Counter"];
                        } else {
                            IntegrationId = 0;
                        }
                        reader.Close();

                        #endregion

                        // Reads the four optional values that decide whether a daily-integration
                        // row is written. Defaults are 0 for discount, "" for description, 0 for
                        // length and 1000 for width. ToString is used to test for an empty cell,
                        // and a Double cell holding 0d prints as "0", so it counts as present.
                        double discount = 0;
                        if (rows[i].Values[6].ToString() != "") {
                            discount = (double)rows[i].Values[8];
                        }
                        string description = "";
                        if (rows[i].Values[13].ToString() != "") {
                            description = (string)rows[i].Values[13];
                        }
                        double length = 0;
                        if (rows[i].Values[14].ToString() != "") {
                            length = (double)rows[i].Values[14];
                        }
                        // 1000 is the width that means no value was given. The later test treats
                        // any other width as something to store.
                        double width = 1000;
                        if (rows[i].Values[15].ToString() != "") {
                            width = (double)rows[i].Values[15];
                        }

                        #region جدول پرداخت قبض

                        // Strips the string from StringTools.AddHiddenChar out of columns 4 and 10
                        // and writes the cleaned text back before any comparison uses it.
                        rows[i].Values[4] = ((string)rows[i].Values[4]).Replace(StringTools.AddHiddenChar(), "");
                        rows[i].Values[10] = ((string)rows[i].Values[10]).Replace(StringTools.AddHiddenChar(), "");

                        // The same ordered duplicate chain as in InsertDefault, over columns 3, 4
                        // and 10. The first check that holds marks the row Ignored.
                        if ((string)rows[i].Values[3] != "" && DatabaseHelper.RecordExists("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[3],
                            "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[4] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[4],
                            "_TuitionSerial", (string)rows[i].Values[4], "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[10] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[10],
                            "_John", (string)rows[i].Values[10], "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[10] != "" && (string)rows[i].Values[10] == (string)rows[i].Values[4]) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if (IntegrationId == 0) {
                            latestBillIndexID++;
                            // Because OleDb binds by position, the order of the AddWithValue calls
                            // below, not their names, decides the column each value reaches.
                            command = new OleDbCommand("INSERT INTO _DK_Payment_Bills ([_Counter], [_BillIndex], [_StuNumber],[_StuTrueNumber], [_StuName], [_BillDate], [_BillValue], [_IssueDate], [_ExpireDate], [_Terminal],[_BillCalcValue], [_DiscountRatio], [_ServiceAmount], [_Description], [_TuitionSerial], [_John], [_Discount], [_Service], [_UserID]) VALUES (@Counter, @BillIndex, @StuNumber,@StuTrueNumber, @StuName, @BillDate, @BillValue, @IssueDate, @ExpireDate, @Terminal, @BillCalcValue, @DiscountRatio, @ServiceAmount, @Description, @TuitionSerial, @John, @discount, @serviceamnt, @UserID)", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Counter", latestBillIndexID);
                            command.Parameters.AddWithValue("@BillIndex", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[3]);
                            command.Parameters.AddWithValue("@BillValue", (double)rows[i].Values[6]);
                            command.Parameters.AddWithValue("@BillCalcValue", (double)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@BillDate", (string)rows[i].Values[9]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            command.Parameters.AddWithValue("@IssueDate", IssueDate);
                            command.Parameters.AddWithValue("@StuTrueNumber", (string)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[10]);
                            command.Parameters.AddWithValue("@DiscountRatio", (double)rows[i].Values[11]);
                            command.Parameters.AddWithValue("@ServiceAmount", (double)rows[i].Values[12]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.Parameters.AddWithValue("@Description", (string)rows[i].Values[16]);
                            command.Parameters.AddWithValue("@TuitionSerial", (double)rows[i].Values[17]);
                            command.ExecuteNonQuery();

                            #region جدول انبار قبض
                            // The daily-integration row is written only when at least one value
                            // differs from its default. Example: discount 0, description "",
                            // length 0 and width 1000 skip it; the same row with length 2.5 writes
                            // it.
                            if (discount != 0 || description != "" || length != 0 || width != 1000) {
                                // The new row's _Counter is the next value after Max(_Counter)
                                // read at the start.
                                latestIntegId++;
                                command = new OleDbCommand("INSERT INTO _DK_DailyIntegrations ([_Counter], [_BillCounter], [_BillIndex], [_ExpireDate], [_StuNumber], [_Discount], [_Service], [_Length], [_Width], [_Description]) VALUES (@Counter, @BillCounter, @BillIndex, @ExpireDate, @StuNumber, @Discount, @Service, @Length, @Width, @Description)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestIntegId);
                                command.Parameters.AddWithValue("@BillCounter", BillIndexId);
                                // Links the daily-integration row to the bill just inserted
                                // through that bill's counter value.
                                command.Parameters.AddWithValue("@BillIndex", latestBillIndexID);
                                command.Parameters.AddWithValue("@Discount", discount);
                                command.Parameters.AddWithValue("@Length", length);
                                command.Parameters.AddWithValue("@Width", width);
                                command.Parameters.AddWithValue("@Description", description);
                                command.ExecuteNonQuery();
                            }
                            #endregion

                            // Set only after both inserts have succeeded. If the second insert
                            // throws, the catch marks the row Fail even though the bill row was
                            // already written.
                            rows[i].AddResult = AddDBResult.Insert;
                        } else if (updateOnly) {
                            command = new OleDbCommand("UPDATE _DK_Payment_Bills SET [_BillIndex] = @BillIndex, [_StuNumber] = @StuNumber, [_StuTrueNumber] = @StuTrueNumber, [_StuName] = @StuName, [_BillDate] = @BillDate, [_BillValue] = @BillValue, [_IssueDate] = @IssueDate, [_ExpireDate] = @ExpireDate, [_Terminal] = @Terminal, [_BillCalcValue] = @BillCalcValue, [_DiscountRatio] = @DiscountRatio, [_ServiceAmount] = @ServiceAmount, [_Description] = @Description, [_TuitionSerial] = @TuitionSerial, [_John] = @John, [_Discount] = @discount, [_Service] = @serviceamnt, [_UserID] = @UserID WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@BillIndex", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[3]);
                            command.Parameters.AddWithValue("@BillValue", (double)rows[i].Values[6]);
                            command.Parameters.AddWithValue("@BillCalcValue", (double)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@BillDate", (string)rows[i].Values[9]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            command.Parameters.AddWithValue("@IssueDate", IssueDate);
                            command.Parameters.AddWithValue("@StuTrueNumber", (string)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[10]);
                            command.Parameters.AddWithValue("@DiscountRatio", (double)rows[i].Values[11]);
                            command.Parameters.AddWithValue("@ServiceAmount", (double)rows[i].Values[12]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.Parameters.AddWithValue("@Description", (string)rows[i].Values[16]);
                            command.Parameters.AddWithValue("@TuitionSerial", (double)rows[i].Values[17]);
                            command.Parameters.AddWithValue("@Id", IntegrationId);
                            command.ExecuteNonQuery();

                            // Uses the same default test as the insert path to decide whether the
                            // daily-integration data needs touching at all.
                            if (discount != 0 || description != "" || length != 0 || width != 1000) {
                                int count = 0;

                                // Finds the daily-integration row for this settings value and bill
                                // index. Despite its name, count receives that row's _Counter, or
                                // stays 0 when no row matches.
                                command = new OleDbCommand("SELECT _Counter FROM _DK_DailyIntegrations WHERE _BillCounter = @BillCounter AND _BillIndex = @BillIndex", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@BillCounter", BillIndexId);
                                command.Parameters.AddWithValue("@BillIndex", IntegrationId);
                                reader = command.ExecuteReader();
                                if (reader.HasRows) {
                                    reader.Read();
                                    count = int.Parse(reader["_Counter"].ToString());
                                }
                                // Closed before the UPDATE below runs on the same connection.
                                reader.Close();

                                if (count == 0) {
                                    latestIntegId++;
                                    command = new OleDbCommand("UPDATE _DK_DailyIntegrations SET [_Counter] = @Counter, [_BillCounter] = @BillCounter, [_BillIndex] = @BillIndex, [_ExpireDate] = @ExpireDate, [_StuNumber] = @StuNumber, [_Discount] = @Discount, [_Service] = @Service, [_Length] = @Length, [_Width] = @Width, [_Description] = @Description WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                                    command.Parameters.AddWithValue("@Id", latestIntegId);
                                    command.Parameters.AddWithValue("@BillCounter", BillIndexId);
                                    command.Parameters.AddWithValue("@BillIndex", IntegrationId);
                                    command.Parameters.AddWithValue("@Discount", discount);
                                    command.Parameters.AddWithValue("@Length", length);
                                    command.Parameters.AddWithValue("@Width", width);
                                    command.Parameters.AddWithValue("@Description", description);
                                    command.ExecuteNonQuery();
                                } else {
                                    command = new OleDbCommand("UPDATE _DK_DailyIntegrations SET [_Discount] = @Discount, [_ExpireDate] = @ExpireDate, [_Width] = @Width, [_Description] = @Description, [_Length] = @Length WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                                    command.Parameters.AddWithValue("@Discount", discount);
                                    command.Parameters.AddWithValue("@Length", length);
                                    command.Parameters.AddWithValue("@Width", width);
                                    command.Parameters.AddWithValue("@Description", description);
                                    command.Parameters.AddWithValue("@Id", count);
                                    command.ExecuteNonQuery();
                                }
                            }

                            // Update is recorded after the bill update and, when it runs, the
                            // daily-integration step. An exception in either goes to the catch and
                            // marks the row Fail instead.
                            rows[i].AddResult = AddDBResult.Update;
                        } else {
                            // The bill index exists and updateOnly is false, so nothing is written
                            // and the row is reported as Ignored.
                            rows[i].AddResult = AddDBResult.Ignored;
                        }
                        #endregion
                              
                    } catch {
                        rows[i].AddResult = AddDBResult.Fail;
                        rows[i].Desc = "خطا در افزودن به بانک اطلاعاتی";
                    }
                }
            }
            // Runs only when the loop finishes; exceptions raised before the loop skip it.
            DatabaseHelper.MainConnection.Close();
            // Returns true regardless of how many rows failed; callers read the per-row AddResult
            // values.
            return true;
        }

        #endregion

        #region insert inventory

        /// <summary>
        /// Inventory variant of the row writer. It follows InsertAccounting's structure, but the
        /// bill row gets fewer columns, the optional discount, description, length and width come
        /// from columns 6, 9, 10 and 11, and the hidden-character cleanup applies to columns 4 and
        /// 8.
        /// </summary>
        private static bool InsertInventory(List<ExcelRow> rows, bool updateOnly)
        {
            int IssueDate = 0;
            int ExpireDate = 0;
            int TerminalId = 0, IntegrationId = 0;

            Utils.OpenConnection();

            #region get counter

            // Counters seeded from Max(_Counter), each left at 0 when the scalar can't be cast to
            // int, as on an empty table.
            OleDbCommand command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_Bills", DatabaseHelper.MainConnection);
            int latestIssueId = 0;
            try {
                latestIssueId = (int)command.ExecuteScalar();
            } catch {
            }

            int latestBillIndexID = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_BillIndexs", DatabaseHelper.MainConnection);
            try {
                latestBillIndexID = (int)command.ExecuteScalar();
            } catch {
            }

            int latestTerminalId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_Terminals", DatabaseHelper.MainConnection);
            try {
                latestTerminalId = (int)command.ExecuteScalar();
            } catch {
            }

            int latestDKIntegId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_StudentIntegrations", DatabaseHelper.MainConnection);
            try {
                latestDKIntegId = (int)command.ExecuteScalar();
            } catch {
            }

            int latestIntegId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_DailyIntegrations", DatabaseHelper.MainConnection);
            try {
                latestIntegId = (int)command.ExecuteScalar();
            } catch {
            }

            // Defaults to 1 when _DK_Settings is empty. It is used as _BillCounter on
            // daily-integration rows.
            int BillIndexId = 1;

            command = new OleDbCommand("SELECT _Counter FROM _DK_Settings", DatabaseHelper.MainConnection);

            // Runs outside the per-row try, so an error reading the setting stops the whole import
            // before any row is handled.
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.HasRows) {
                reader.Read();
                BillIndexId = int.Parse(reader["_Counter"].ToString());
            }
            reader.Close();
            #endregion

            // Each valid row is processed inside its own try; invalid rows are skipped without
            // changes.
            for (int i = 0; i < rows.Count; i++) {
                if (rows[i].IsValid) {
                    try {

                        #region تاریخ صدور 
                        // Issue year from column 5: an empty cell gives id 1, otherwise the first
                        // _DK_ExYears row with _DateBegin on or after the value, or a new one when
                        // none matches.
                        if ((string)rows[i].Values[5] == "") {
                            IssueDate = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_ExYears WHERE _DateBegin >= @Date", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Date", (string)rows[i].Values[5]);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                IssueDate = (int)myrder["_Counter"];
                            } else {
                                IssueDate = 0;
                            }
                            myrder.Close();

                            if (IssueDate == 0) {
                                latestDKIntegId++;
                                command = new OleDbCommand("INSERT INTO _DK_ExYears (_Counter, _Title, _DateBegin) VALUES (@Counter, @Title, @Date)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestDKIntegId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[5]);
                                command.ExecuteNonQuery();
                                IssueDate = latestDKIntegId;
                            }
                        }

                        #endregion

                        #region تاریخ رسید
                        // Second year id from column 0, handled the same way with its own creation
                        // counter.
                        if ((string)rows[i].Values[0] == "") {
                            ExpireDate = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_ExYears WHERE _DateBegin >= @Date", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Date", (string)rows[i].Values[0]);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                ExpireDate = (int)myrder["_Counter"];
                            } else {
                                ExpireDate = 0;
                            }
                            myrder.Close();

                            if (ExpireDate == 0) {
                                latestIssueId++;
                                command = new OleDbCommand("INSERT INTO _DK_ExYears (_Counter, _Title, _DateBegin) VALUES (@Counter, @Title, @Date)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestIssueId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[0]);
                                command.ExecuteNonQuery();
                                ExpireDate = latestIssueId;
                            }
                        }
                        #endregion

                        #region ترمینال

                        // Terminal from column 1, created in _DK_Payment_Terminals when its code
                        // is not found.
                        if ((string)rows[i].Values[1] == "") {
                            TerminalId = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_Terminals WHERE _TerminalID = @TerminalId", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@TerminalId", (string)rows[i].Values[1]);
                            command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-(1149881379) ^ -1149938483), ExpireDate);
                            OleDbDataReader myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                TerminalId = (int)myrder["_Counter"];
                            } else {
                                TerminalId = 0;
                            }
                            myrder.Close();
                            if (TerminalId == 0) {
                                latestTerminalId++;
                                command = new OleDbCommand("INSERT INTO _DK_Payment_Terminals (_Counter, _Title, _TerminalID) VALUES (@Counter, @Title, @TerminalId)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestTerminalId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[1]);
                                command.Parameters.AddWithValue("@TerminalId", ExpireDate);
                                command.ExecuteNonQuery();
                                TerminalId = latestTerminalId;
                            }
                        }

                        #endregion

                        #region شماره کدکل

                        // Bill index looked up by the title in column 2. A miss leaves
                        // IntegrationId at 0 and selects the insert branch.
                        command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_BillIndexs WHERE _Title = @StuNumber", DatabaseHelper.MainConnection);
                        command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[2]);
                        command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937781789), TerminalId);
                        reader = command.ExecuteReader();
                        if (reader.HasRows) {
                            reader.Read();
                            IntegrationId = (int)reader["_Counter"];
                        } else {
                            IntegrationId = 0;
                        }
                        reader.Close();

                        #endregion

                        // Optional values with defaults 0, "", 0 and 1000. As in InsertAccounting,
                        // only a cell whose ToString is empty keeps the default.
                        double discount = 0;
                        if (rows[i].Values[6].ToString() != "") {
                            discount = (double)rows[i].Values[6];
                        }
                        string description = "";
                        if (rows[i].Values[9].ToString() != "") {
                            description = (string)rows[i].Values[9];
                        }
                        double length = 0;
                        if (rows[i].Values[10].ToString() != "") {
                            length = (double)rows[i].Values[10];
                        }
                        double width = 1000;
                        if (rows[i].Values[11].ToString() != "") {
                            width = (double)rows[i].Values[11];
                        }

                        #region جدول پرداخت قبض

                        // Columns 4 and 8 lose the string returned by StringTools.AddHiddenChar,
                        // so the duplicate checks and the stored values both see the cleaned text.
                        rows[i].Values[4] = ((string)rows[i].Values[4]).Replace(StringTools.AddHiddenChar(), "");
                        rows[i].Values[8] = ((string)rows[i].Values[8]).Replace(StringTools.AddHiddenChar(), "");

                        // Ordered duplicate chain over columns 3, 4 and 8. Any match marks the row
                        // Ignored and stops the chain.
                        if ((string)rows[i].Values[3] != "" && DatabaseHelper.RecordExists("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[3],
                            "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[4] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[4],
                            "_TuitionSerial", (string)rows[i].Values[4], "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[8] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[8],
                            "_John", (string)rows[i].Values[8], "_BillIndex", IntegrationId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[8] != "" && (string)rows[i].Values[8] == (string)rows[i].Values[4]) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if (IntegrationId == 0) {
                            latestBillIndexID++;
                            command = new OleDbCommand("INSERT INTO _DK_Payment_Bills ([_Counter], [_BillIndex], [_StuNumber],[_StuTrueNumber], [_StuName], [_BillDate], [_BillValue], [_IssueDate], [_ExpireDate], [_Terminal],[_BillCalcValue], [_DiscountRatio], [_ServiceAmount], [_Description], [_TuitionSerial], [_John], [_Discount], [_Service], [_UserID]) VALUES (@Counter, @BillIndex, @StuNumber,@StuTrueNumber, @StuName, @BillDate, @BillValue, @IssueDate, @ExpireDate, @Terminal, @BillCalcValue, @DiscountRatio, @ServiceAmount, @Description, @TuitionSerial, @John, @discount, @serviceamnt, @UserID)", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Counter", latestBillIndexID);
                            command.Parameters.AddWithValue("@BillIndex", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[3]);
                            command.Parameters.AddWithValue("@StuTrueNumber", (string)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            command.Parameters.AddWithValue("@IssueDate", IssueDate);
                            command.Parameters.AddWithValue("@BillDate", (string)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[8]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.ExecuteNonQuery();

                            #region جدول انبار قبض
                            // The daily-integration row is added only when at least one of the
                            // four optional values differs from its default, linked to the new
                            // bill through latestBillIndexID.
                            if (discount != 0 || description != "" || length != 0 || width != 1000) {
                                latestIntegId++;
                                command = new OleDbCommand("INSERT INTO _DK_DailyIntegrations ([_Counter], [_BillCounter], [_BillIndex], [_ExpireDate], [_StuNumber], [_Discount], [_Service], [_Length], [_Width], [_Description]) VALUES (@Counter, @BillCounter, @BillIndex, @ExpireDate, @StuNumber, @Discount, @Service, @Length, @Width, @Description)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestIntegId);
                                command.Parameters.AddWithValue("@BillCounter", BillIndexId);
                                command.Parameters.AddWithValue("@BillIndex", latestBillIndexID);
                                command.Parameters.AddWithValue("@Discount", discount);
                                command.Parameters.AddWithValue("@Length", length);
                                command.Parameters.AddWithValue("@Width", width);
                                command.Parameters.AddWithValue("@Description", description);
                                command.ExecuteNonQuery();
                            }
                            #endregion

                            // Insert is recorded only when both the bill insert and any
                            // daily-integration insert have completed without an exception.
                            rows[i].AddResult = AddDBResult.Insert;
                        } else if (updateOnly) {
                            command = new OleDbCommand("UPDATE _DK_Payment_Bills SET [_BillIndex] = @BillIndex, [_StuNumber] = @StuNumber, [_StuTrueNumber] = @StuTrueNumber, [_StuName] = @StuName, [_BillDate] = @BillDate, [_BillValue] = @BillValue, [_IssueDate] = @IssueDate, [_ExpireDate] = @ExpireDate, [_Terminal] = @Terminal, [_BillCalcValue] = @BillCalcValue, [_DiscountRatio] = @DiscountRatio, [_ServiceAmount] = @ServiceAmount, [_Description] = @Description, [_TuitionSerial] = @TuitionSerial, [_John] = @John, [_Discount] = @discount, [_Service] = @serviceamnt, [_UserID] = @UserID WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@BillIndex", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[3]);
                            command.Parameters.AddWithValue("@StuTrueNumber", (string)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            command.Parameters.AddWithValue("@IssueDate", IssueDate);
                            command.Parameters.AddWithValue("@BillDate", (string)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[8]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.Parameters.AddWithValue("@Id", IntegrationId);
                            command.ExecuteNonQuery();

                            if (discount != 0 || description != "" || length != 0 || width != 1000) {
                                int count = 0;

                                // Looks for the daily-integration row keyed by the settings value
                                // and this bill index; count gets its _Counter, or 0 when none
                                // exists.
                                command = new OleDbCommand("SELECT _Counter FROM _DK_DailyIntegrations WHERE _BillCounter = @BillCounter AND _BillIndex = @BillIndex", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@BillCounter", BillIndexId);
                                command.Parameters.AddWithValue("@BillIndex", IntegrationId);
                                reader = command.ExecuteReader();
                                if (reader.HasRows) {
                                    reader.Read();
                                    count = int.Parse(reader["_Counter"].ToString());
                                }
                                reader.Close();

                                if (count == 0) {
                                    latestIntegId++;
                                    command = new OleDbCommand("UPDATE _DK_DailyIntegrations SET [_Counter] = @Counter, [_BillCounter] = @BillCounter, [_BillIndex] = @BillIndex, [_ExpireDate] = @ExpireDate, [_StuNumber] = @StuNumber, [_Discount] = @Discount, [_Service] = @Service, [_Length] = @Length, [_Width] = @Width, [_Description] = @Description WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                                    command.Parameters.AddWithValue("@Id", latestIntegId);
                                    command.Parameters.AddWithValue("@BillCounter", BillIndexId);
                                    command.Parameters.AddWithValue("@BillIndex", IntegrationId);
                                    command.Parameters.AddWithValue("@Discount", discount);
                                    command.Parameters.AddWithValue("@Length", length);
                                    command.Parameters.AddWithValue("@Width", width);
                                    command.Parameters.AddWithValue("@Description", description);
                                    command.ExecuteNonQuery();
                                } else {
                                    command = new OleDbCommand("UPDATE _DK_DailyIntegrations SET [_Discount] = @Discount, [_ExpireDate] = @ExpireDate, [_Width] = @Width, [_Description] = @Description, [_Length] = @Length WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                                    command.Parameters.AddWithValue("@Discount", discount);
                                    command.Parameters.AddWithValue("@Length", length);
                                    command.Parameters.AddWithValue("@Width", width);
                                    command.Parameters.AddWithValue("@Description", description);
                                    command.Parameters.AddWithValue("@Id", count);
                                    command.ExecuteNonQuery();
                                }
                            }
                                // Reached only after the update steps ran without throwing.
                                rows[i].AddResult = AddDBResult.Update;
                        } else {
                            // Bill index found but updateOnly is false: no write, reported as
                            // Ignored.
                            rows[i].AddResult = AddDBResult.Ignored;
                        }
                        #endregion

                    } catch {
                        rows[i].AddResult = AddDBResult.Fail;
                        rows[i].Desc = "خطا در افزودن به بانک اطلاعاتی";
                    }
                }
            }
            // Closes the main connection once all rows have been handled.
            DatabaseHelper.MainConnection.Close();
            // Always true on a normal return; the outcome of each row is on its AddResult.
            return true;
        }

        #endregion

        #region insert order

        /// <summary>
        /// Order variant of the row writer. Unlike the other writers it creates a missing bill
        /// index in _DK_Payment_BillIndexs, resolves one year and one terminal, and then uses a
        /// _MoeinKol lookup (DebtId) to choose between the duplicate checks, insert and update.
        /// </summary>
        private static bool InsertOrder(List<ExcelRow> rows, bool updateOnly)
        {
            // Per-row ids, each reassigned on every processed row before it is used.
            int IssueDate = 0;
            int TerminalId = 0;
            int IntegrationId = 0;
            int DebtId = 0;

            Utils.OpenConnection();

            #region get counter

            OleDbCommand command;
          
            // One reader variable shared by all lookups. Each lookup closes it before the next
            // command runs on the connection.
            OleDbDataReader myrder;

            // Counter for new _DK_Payment_BillIndexs rows; 0 when the table is empty, so the first
            // created index gets 1.
            int latestBillIndexID = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_BillIndexs", DatabaseHelper.MainConnection);
            try {
                latestBillIndexID = (int)command.ExecuteScalar();
            } catch {
            }

            // Counter later used as _Counter for bills inserted by this method.
            int latestDKIntegId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_StudentIntegrations", DatabaseHelper.MainConnection);
            try {
                latestDKIntegId = (int)command.ExecuteScalar();
            } catch {
            }

            int latestTerminal = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_Payment_Terminals", DatabaseHelper.MainConnection);
            try {
                latestTerminal = (int)command.ExecuteScalar();
            } catch {
            }

            // The _DK_ExYears counter here is seeded from that table's own maximum, so a newly
            // created year takes Max(_Counter) + 1.
            int latestIssueId = 0;
            command = new OleDbCommand("SELECT Max(_Counter) FROM _DK_ExYears", DatabaseHelper.MainConnection);
            try {
                latestIssueId = (int)command.ExecuteScalar();
            } catch {
            }

            #endregion

            // Processes only valid rows, each in its own try.
            for (int i = 0; i < rows.Count; i++) {
                if (rows[i].IsValid) {
                    try {
                        #region شماره کدکل

                        // An empty column 3 uses bill index 1. Otherwise the index is looked up by
                        // _Title and created when missing, so later rows with the same text reuse
                        // it.
                        if ((string)rows[i].Values[3] == "") {
                            IntegrationId = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_BillIndexs WHERE _Title = @StuNumber", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[3]);
                            myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                IntegrationId = (int)myrder["_Counter"];
                            } else {
                                IntegrationId = 0;
                            }
                            myrder.Close();
                            // A new index row gets the next counter value and the cell text as its
                            // title. Example: with Max 7, the first new title gets 8.
                            if (IntegrationId == 0) {
                                latestBillIndexID++;
                                command = new OleDbCommand("INSERT INTO _DK_Payment_BillIndexs (_Counter, _Title) VALUES (@Counter, @Title)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestBillIndexID);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[3]);
                                command.ExecuteNonQuery();
                                IntegrationId = latestBillIndexID;
                            }
                        }

                        #endregion

                        #region تاریخ صدور

                        // The year is taken from column 0, with id 1 when the cell is empty, and
                        // is created in _DK_ExYears when no row has _DateBegin on or after it.
                        if ((string)rows[i].Values[0] == "") {
                            IssueDate = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_ExYears WHERE _DateBegin >= @Date", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Date", (string)rows[i].Values[0]);
                            myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                IssueDate = (int)myrder["_Counter"];
                            } else {
                                IssueDate = 0;
                            }
                            myrder.Close();
                            if (IssueDate == 0) {
                                latestIssueId++;
                                command = new OleDbCommand("INSERT INTO _DK_ExYears (_Counter, _Title, _DateBegin) VALUES (@Counter, @Title, @Date)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestIssueId);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[0]);
                                command.ExecuteNonQuery();
                                IssueDate = latestIssueId;
                            }
                        }
                        #endregion

                        #region ترمینال

                        // Terminal from column 1: id 1 when empty, otherwise looked up by code and
                        // created on a miss with the next terminal counter value.
                        if ((string)rows[i].Values[1] == "") {
                            TerminalId = 1;
                        } else {
                            command = new OleDbCommand("SELECT _Counter FROM _DK_Payment_Terminals WHERE _TerminalID = @TerminalId", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@TerminalId", (string)rows[i].Values[1]);
                            command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1984809768 ^ 1984840636), IssueDate);
                            myrder = command.ExecuteReader();
                            if (myrder.HasRows) {
                                myrder.Read();
                                TerminalId = (int)myrder["_Counter"];
                            } else {
                                TerminalId = 0;
                            }
                            myrder.Close();
                            if (TerminalId == 0) {
                                latestTerminal++;
                                command = new OleDbCommand("INSERT INTO _DK_Payment_Terminals (_Counter, _Title, _TerminalID) VALUES (@Counter, @Title, @TerminalId)", DatabaseHelper.MainConnection);
                                command.Parameters.AddWithValue("@Counter", latestTerminal);
                                command.Parameters.AddWithValue("@Title", (string)rows[i].Values[1]);
                                command.Parameters.AddWithValue("@TerminalId", IssueDate);
                                command.ExecuteNonQuery();
                                TerminalId = latestTerminal;
                            }
                        }

                        #endregion

                        #region بدهی

                        // Finds the _MoeinKol row whose _KolCode equals column 2. DebtId is 0 when
                        // none matches, and that 0 later selects the insert branch.
                        command = new OleDbCommand("SELECT _Counter FROM _MoeinKol WHERE _KolCode = @KolId", DatabaseHelper.MainConnection);
                        command.Parameters.AddWithValue("@KolId", (string)rows[i].Values[2]);
                        command.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~-426912845 ^ 426855260), TerminalId);
                        myrder = command.ExecuteReader();
                        if (myrder.HasRows) {
                            myrder.Read();
                            DebtId = (int)myrder["_Counter"];
                        } else {
                            DebtId = 0;
                        }
                        myrder.Close();

                        #endregion

                        // Removes the AddHiddenChar string from columns 7 and 9 and stores the
                        // cleaned text back in the row before the checks compare them.
                        rows[i].Values[7] = ((string)rows[i].Values[7]).Replace(StringTools.AddHiddenChar(), "");
                        rows[i].Values[9] = ((string)rows[i].Values[9]).Replace(StringTools.AddHiddenChar(), "");

                        // Ordered duplicate chain over columns 6, 7 and 9. Each check runs only
                        // for a non-empty value, and the first match marks the row Ignored.
                        if ((string)rows[i].Values[6] != "" && DatabaseHelper.RecordExists("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[6],
                            "_StuTrueNumber", DebtId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[7] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[7],
                            "_StuNationalCode", (string)rows[i].Values[7], "_BillIndex", DebtId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[9] != "" && DatabaseHelper.RecordExists2("_DK_Payment_Bills", "_Counter", (string)rows[i].Values[9],
                            "_StuName", (string)rows[i].Values[9], "_BillIndex", DebtId, true)) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if ((string)rows[i].Values[9] != "" && (string)rows[i].Values[9] == (string)rows[i].Values[7]) {
                            rows[i].AddResult = AddDBResult.Ignored;
                        } else if (DebtId == 0) {
                            latestDKIntegId++;
                            // Parameters bind to the placeholders in the order they are added, not
                            // by name, so the AddWithValue order below decides which column gets
                            // each value.
                            command = new OleDbCommand("INSERT INTO _DK_Payment_Bills ([_Counter], [_BillIndex], [_StuNumber], [_StuNationalCode], [_StuTrueNumber], [_StuName], [_BillDate], [_BillValue], [_IssueDate], [_ExpireDate], [_Terminal], [_BillCalcValue], [_DiscountRatio], [_ServiceAmount], [_Description], [_TuitionSerial], [_John], [_Discount], [_Service], [_UserID]) VALUES (@Counter, @BillIndex, @StuNumber, @StuNationalCode, @StuTrueNumber, @StuName, @BillDate, @BillValue, @IssueDate, @ExpireDate, @Terminal, @BillCalcValue, @DiscountRatio, @ServiceAmount, @Description, @TuitionSerial, @John, @discount, @serviceamnt, @UserID)", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@Counter", latestDKIntegId);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@Description", (string)rows[i].Values[6]);
                            command.Parameters.AddWithValue("@BillCalcValue", (double)rows[i].Values[5]);
                            command.Parameters.AddWithValue("@BillValue", (double)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@BillDate", (string)rows[i].Values[8]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            // Unlike the other writers, this one stores the id resolved or created
                            // for column 3 as the bill index, not the raw cell text.
                            command.Parameters.AddWithValue("@BillIndex", IntegrationId);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@TuitionSerial", (string)rows[i].Values[9]);
                            command.Parameters.AddWithValue("@ServiceAmount", (double)rows[i].Values[10]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.ExecuteNonQuery();
                            rows[i].AddResult = AddDBResult.Insert;

                        } else if (updateOnly) {
                            command = new OleDbCommand("UPDATE _DK_Payment_Bills SET [_BillIndex] = @BillIndex, [_StuNumber] = @StuNumber, [_StuNationalCode] = @StuNationalCode, [_StuTrueNumber] = @StuTrueNumber, [_StuName] = @StuName, [_BillDate] = @BillDate, [_BillValue] = @BillValue, [_IssueDate] = @IssueDate, [_ExpireDate] = @ExpireDate, [_Terminal] = @Terminal, [_BillCalcValue] = @BillCalcValue, [_DiscountRatio] = @DiscountRatio, [_ServiceAmount] = @ServiceAmount, [_Description] = @Description, [_TuitionSerial] = @TuitionSerial, [_John] = @John, [_Discount] = @discount, [_Service] = @serviceamnt, [_UserID] = @UserID WHERE _Counter = @Id", DatabaseHelper.MainConnection);
                            command.Parameters.AddWithValue("@StuNumber", (string)rows[i].Values[2]);
                            command.Parameters.AddWithValue("@Description", (string)rows[i].Values[6]);
                            command.Parameters.AddWithValue("@BillCalcValue", (double)rows[i].Values[5]);
                            command.Parameters.AddWithValue("@BillValue", (double)rows[i].Values[4]);
                            command.Parameters.AddWithValue("@BillDate", (string)rows[i].Values[8]);
                            command.Parameters.AddWithValue("@Terminal", TerminalId);
                            command.Parameters.AddWithValue("@BillIndex", IntegrationId);
                            command.Parameters.AddWithValue("@StuName", (string)rows[i].Values[7]);
                            command.Parameters.AddWithValue("@TuitionSerial", (string)rows[i].Values[9]);
                            command.Parameters.AddWithValue("@ServiceAmount", (double)rows[i].Values[10]);
                            command.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                            command.Parameters.AddWithValue("@Id", DebtId);
                            command.ExecuteNonQuery();
                            rows[i].AddResult = AddDBResult.Update;
                        } else {
                            rows[i].AddResult = AddDBResult.Ignored;
                        }
                    } catch (Exception) {
                        rows[i].AddResult = AddDBResult.Fail;
                        rows[i].Desc = "که";
                    }
                }
            }
            // Closes the main connection after the last row.
            DatabaseHelper.MainConnection.Close();
            // Returns true on a normal finish; the results for each row are carried by the rows
            // themselves.
            return true;
        }

        #endregion
    }
}
