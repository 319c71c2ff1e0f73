/*
 * Holds the application's shared static helpers for a desktop program that works on an Access
 * database through OleDb. Settings loaded into DisplayData drive update checks, date-range
 * selection and number formatting. InitValues runs the schema and option-row repairs before
 * loading settings, so the rows the loaders read already exist by then. Reporting helpers build
 * OleDb commands by filling placeholders in query templates with date conditions. Other helpers
 * export rows to Excel, print a WebBrowser to a PDF printer, adjust control texts, manage the
 * database connection and restart, and load embedded fonts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Drawing;
using ValdaLor.Controls;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Sources;
using System.Data;
using System.Data.OleDb;
using System.Net;
using System.Globalization;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Reflection;
using Microsoft.Win32;
using System.Management;
using EasyAccPlusServer.About;
using System.Runtime.InteropServices;
using Database.Maintenance;
using PersianDateUtilities;
using App.Lookup;

namespace ValdaLor.Code
{
    /// <summary>
    /// All fields and methods are static and share one process-wide state, chiefly DisplayData and
    /// the connections on DatabaseHelper.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Shared display and behaviour settings, assigned only by ReadDisplayInfo. Members that
        /// read it, such as CheckUpdates, SetDates and ToNumberString, need ReadDisplayInfo to have
        /// run first.
        /// </summary>
        public static DisplayInfo DisplayData;
        /// <summary>
        /// Row and column separators for packing tables into one string.
        /// </summary>
        public const string SepRow = "|*#";
        public const string SepCol = "%$&";

        /// <summary>
        /// The same separators wrapped in one-element arrays, ready for the string.Split overloads
        /// that take a string array.
        /// </summary>
        public static string[] SepRows = new string[1] { "|*#" };
        public static string[] SepCols = new string[1] { "%$&" };

        /// <summary>
        /// Set to true by ExitApp just before Application.Exit, so a shutdown started by the
        /// program can be told apart from one started by the user.
        /// </summary>
        public static bool AutoExit;

        /// <summary>
        /// Runs at most one background version check per day, and only when DisplayData.AutoUpdate
        /// is 2. The trace row and the new LastCheckUpdate are written on the calling thread, and
        /// only the network check and the dialog run on the new thread.
        /// </summary>
        public static void CheckUpdates()
        {
            // Any AutoUpdate value other than 2 turns the automatic check off completely.
            if (DisplayData.AutoUpdate != 2)
                return;
            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan checkupdate = new TimeSpan(DisplayData.LastCheckUpdate.Ticks);
            // Both TimeSpans are built from raw ticks, so the subtraction is simply the elapsed
            // time since the last check. Only more than a full day (TotalDays > 1) starts a new
            // check.
            if (now.Subtract(checkupdate).TotalDays > 1)
            {
                // Records the check in TblTrace with today's Gregorian date formatted by
                // PersianDateHelper, before the check itself runs.
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblTrace (CreateDate, Query_to_Execute, QueryResult) VALUES('" + PersianDateHelper.FormatGregorianDate(DateTime.Today) + "', 'TableList', '')");
                // The stamp is moved to today before the thread starts, so a second call the same
                // day returns at the TotalDays test even if the check fails.
                DisplayData.LastCheckUpdate = DateTime.Today;
                // The version query and UpdateForm run on a separate thread, so the caller is not
                // blocked by the network. The dialog is shown modally on that thread only when a
                // newer version is reported.
                System.Threading.Thread th = new Thread(delegate ()
                {
                    if (Versioning.UpdateVersionChecker.IsNewerVersion(Assembly.GetExecutingAssembly().GetName().Version))
                        new EasyAccPlusServer.About.UpdateForm(true).ShowDialog();
                });
                th.Start();
            }
        }

        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        /// <summary>
        /// Calls wininet's InternetGetConnectedState and throws away the connection-description
        /// flags, returning only whether Windows reports some connection.
        /// </summary>
        public static bool IsConnectedtoInternet()
        {
            int desc;
            return InternetGetConnectedState(out desc, 0);
        }
        /// <summary>
        /// Builds a numeric document code from today's Persian date plus a counter: two-digit year,
        /// two-digit month, two-digit day, then maxID padded to at least three digits.
        /// </summary>
        public static string GetFactorDate(int maxID)
        {
            PersianCalendar pc = new PersianCalendar();
            // Substring(2) keeps the last two digits of the four-digit Persian year.
            string year = pc.GetYear(DateTime.Now).ToString().Substring(2);
            string month = pc.GetMonth(DateTime.Now).ToString("00");
            string day = pc.GetDayOfMonth(DateTime.Now).ToString("00");
            // With month 4, day 9 and maxID 7, the tail after the year is "04" + "09" + "007". A
            // maxID above 999 is not truncated, so the code then grows longer than nine
            // characters.
            return year + month + day + maxID.ToString("000");
        }

        /// <summary>
        /// Synchronous version of the update check. It ignores AutoUpdate and the one-day interval
        /// and shows UpdateForm modally on the calling thread when a newer version exists.
        /// </summary>
        public static void CheckUpdatesNet()
        {
            if (Versioning.UpdateVersionChecker.IsNewerVersion(Assembly.GetExecutingAssembly().GetName().Version))
                new UpdateForm(true).ShowDialog();
        }

        #region Print To Pdf

        /// <summary>
        /// Queries WMI's Win32_Printer and returns the first printer whose Name matches
        /// case-insensitively, or null when none matches.
        /// </summary>
        public static System.Management.ManagementObject ExistPrinter(string printer)
        {
            using (var printerQuery = new ManagementObjectSearcher("SELECT * from win32_printer"))
                using (var printers = printerQuery.Get())
                    foreach (ManagementObject p in printers)
                        if (string.Compare(p["Name"].ToString(), printer, true) == 0)
                            return p;
            return null;
        }

        /// <summary>
        /// Prints the WebBrowser's page through an installed PDF printer by temporarily making it
        /// the Windows default printer. WebBrowser.Print prints to the default printer without
        /// showing a dialog. Returns false, after showing PdfPrinterForm, when none of the listed
        /// printers is installed.
        /// </summary>
        public static bool ExportPdf(WebBrowser wb)
        {
            ManagementObject mo = null;
            // Order is priority: the loop stops at the first name ExistPrinter finds.
            string[] printers = { "Microsoft Print to PDF", "Foxit Reader PDF Printer", "PrimoPDF", "doPDF 7.2 " };
            PrinterSettings ps = new PrinterSettings();
            // A new PrinterSettings reports the current default printer, so p captures the default
            // before it is switched and is used to restore it.
            string p = ps.PrinterName;
            int ind = -1;
            // ind keeps the position of the printer found, and mo keeps its WMI object for the
            // SetDefaultPrinter call.
            for (int i = 0; i < printers.Length; i++)
            {
                mo = Utils.ExistPrinter(printers[i]);
                if (mo != null)
                {
                    ind = i;
                    break;
                }
            }
            // mo is still null only when every name in the list failed the lookup.
            if (mo == null)
            {
                new ValdaLor.Forms.PdfPrinterForm().ShowDialog();
                return false;
            }

            // SetDefaultPrinter on the WMI object changes the system-wide default, which is what
            // wb.Print will use.
            mo.InvokeMethod("SetDefaultPrinter", null, null);
            ps.PrinterName = printers[ind];
            // Printing happens while the PDF printer is the default. The restore below runs after
            // Print returns.
            wb.Print();

            // Looks the previous default up again by name and makes it default once more. Any
            // failure while restoring is swallowed, and the method still reports success.
            try
            {
                mo = ExistPrinter(p);
                mo.InvokeMethod("SetDefaultPrinter", null, null);
            }
            catch { }
            ps.PrinterName = p;

            return true;
        }

        #endregion

        #region Dates

        /// <summary>
        /// Fills from and to for preset range number index using the calendar chosen by
        /// DisplayData.DateLanguage: 1 selects Gregorian and any other value selects Persian.
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to)
        {
            SetDates(index, ref from, ref to, (DisplayData.DateLanguage == 1) ? false : true);
        }

        /// <summary>
        /// fa true computes the ranges in the Persian calendar (_SetDates1), and false in the
        /// Gregorian calendar (_SetDates2).
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to, bool fa)
        {

            if (fa)
                _SetDates1(index, ref from, ref to);
            else
                _SetDates2(index, ref from, ref to);
        }

        /// <summary>
        /// Persian-calendar presets: 1 today, 2 this week, 3 this month, 4 this year, 5 open-ended
        /// from, 6 open-ended to, 7 no limits. Any other number leaves both values untouched.
        /// Results are DateTime values, so the rest of the program compares them as ordinary dates.
        /// </summary>
        private static void _SetDates1(int a, ref DateTime? from, ref DateTime? to)
        {
            PersianCalendar pcal = new PersianCalendar();
            int year = pcal.GetYear(DateTime.Today);
            int month = pcal.GetMonth(DateTime.Today);
            // Cases 5 and 6 keep an existing value on the side that stays bounded and use today
            // only when it is null. Case 7 clears both sides.
            switch (a)
            {
                case 1:
                    from = to = DateTime.Today;
                    break;
                case 2:
                    // Shifting DayOfWeek by one modulo 7 makes Saturday day 0 of the week. For
                    // Saturday (6) frd is 0, giving today through today+6. For Sunday (0) frd is
                    // 1, giving yesterday through today+5. PersianCalendar.GetDayOfWeek returns
                    // the same DayOfWeek as the date itself.
                    int frd = (int)pcal.GetDayOfWeek(DateTime.Today) + 1;
                    frd %= 7;
                    from = DateTime.Today.AddDays(frd * -1);
                    to = DateTime.Today.AddDays(6 - frd);
                    break;
                case 3:
                    from = new DateTime(year, month, 1, pcal);
                    // The month end is the first day of the next Persian month minus one day. In
                    // month 12 the next month is month 1 of year+1, so the last day of month 12
                    // comes out as 29 or 30 according to the leap year.
                    to = (month >= 12) ? to = new DateTime(year + 1, 1, 1, pcal) : new DateTime(year, month + 1, 1, pcal);
                    to = to.Value.AddDays(-1);
                    break;
                case 4:
                    from = new DateTime(year, 1, 1, pcal);
                    to = new DateTime(year + 1, 1, 1, pcal);
                    to = to.Value.AddDays(-1);
                    break;
                // Case 5 means "from a date onward": the upper bound is dropped and the lower
                // bound defaults to today.
                case 5:
                    to = null;
                    if (!from.HasValue)
                        from = DateTime.Today;
                    break;
                // Case 6 means "up to a date": the lower bound is dropped and the upper bound
                // defaults to today.
                case 6:
                    from = null;
                    if (!to.HasValue)
                        to = DateTime.Today;
                    break;
                case 7:
                    from = null;
                    to = null;
                    break;
            }
        }

        /// <summary>
        /// Same presets as _SetDates1, computed with the Gregorian calendar.
        /// </summary>
        private static void _SetDates2(int a, ref DateTime? from, ref DateTime? to)
        {
            int year = DateTime.Today.Year;
            int month = DateTime.Today.Month;
            switch (a)
            {
                case 1:
                    from = to = DateTime.Today;
                    break;
                case 2:
                    // Same Saturday-first shift as the Persian branch, applied to
                    // System.DayOfWeek, where Sunday is 0 and Saturday is 6.
                    int frd = (int)DateTime.Today.DayOfWeek + 1;
                    frd %= 7;
                    from = DateTime.Today.AddDays(frd * -1);
                    to = DateTime.Today.AddDays(6 - frd);
                    break;
                case 3:
                    from = new DateTime(year, month, 1);
                    // For month 12 the next month's first day is January 1 of year+1, so the month
                    // end comes out as the last day of month 12.
                    to = (month >= 12) ? to = new DateTime(year + 1, 1, 1) : new DateTime(year, month + 1, 1);
                    to = to.Value.AddDays(-1);
                    break;
                case 4:
                    from = new DateTime(year, 1, 1);
                    to = new DateTime(year + 1, 1, 1);
                    to = to.Value.AddDays(-1);
                    break;
                case 5:
                    to = null;
                    if (!from.HasValue)
                        from = DateTime.Today;
                    break;
                case 6:
                    from = null;
                    if (!to.HasValue)
                        to = DateTime.Today;
                    break;
                case 7:
                    from = null;
                    to = null;
                    break;
            }
        }

        /// <summary>
        /// Builds an OleDb command from a report template by replacing $CONST$ with a date
        /// condition on column field. date1 is an inclusive lower bound and date2 an inclusive
        /// upper bound, and either may be null.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2)
        {
            // "1=1" is the neutral condition used when both dates are null, so a template written
            // as WHERE $CONST$ stays valid.
            string tmp = "1=1";
            // The upper bound is moved one day later and compared with <, so every time of day on
            // the chosen last day is included. For example, an end date of day 10 becomes < day
            // 11.
            if (date2.HasValue)
                date2 = date2.Value.AddDays(1);

            // Picks the condition shape from which bounds are present. date2 has already been
            // shifted at this point.
            if (date1.HasValue && date2.HasValue)
                tmp = "[@field] >= #Date1# AND [@field] < #Date2#";
            else if (!date1.HasValue && date2.HasValue)
                tmp = "[@field] < #Date2#";
            else if (date1.HasValue)
                tmp = "[@field] >= #Date1#";
            else
            {
                // With no bounds at all, optional "AND [@field] …" fragments written directly in
                // the template are stripped, in both the #…# and @… spellings, before the
                // substitution below.
                query = query.Replace("AND [@field] >= #Date1#", "");
                query = query.Replace("AND [@field] >= @Date1", "");
                query = query.Replace("AND [@field] < #Date2#", "");
                query = query.Replace("AND [@field] < @Date2#", "");
                query = query.Replace("AND [@field] < #Date2#", "");
                query = query.Replace("AND [@field] < @Date2#", "");
            }
            // The column name is inserted into the condition text before it is placed into the
            // query, so field is copied verbatim into the SQL.
            tmp = tmp.Replace("@field", field);
            // Every occurrence of $CONST$ is replaced. A template without the token gets no date
            // filter from tmp.
            query = query.Replace("$CONST$", tmp);
            OleDbCommand cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
            // OleDb binds parameters by position, not by name. The add order, Date1 then Date2,
            // has to match the order of the placeholders in the final query. .Date drops any time
            // part, and a parameter is added only for a bound that exists.
            if (date1.HasValue)
                cmd.Parameters.AddWithValue("@Date1", date1.Value.Date);
            if (date2.HasValue)
                cmd.Parameters.AddWithValue("@Date2", date2.Value.Date);
            return cmd;
        }

        /// <summary>
        /// Variant of GetDateCmd that fills $FCONST$ with a condition comparing a numeric date key
        /// computed from field. With both dates null, tmp is empty, so $FCONST$ is simply removed.
        /// </summary>
        public static OleDbCommand GetDateCmdWithFunc(string query, string field, DateTime? date1, DateTime? date2)
        {
            string tmp = "";
            if (date2.HasValue)
                date2 = date2.Value.AddDays(1);

            // The key is YEAR*10000 + MONTH*100 + DAY of the column. For example, a value in month
            // 3, day 7 gives year*10000 + 307. It is compared with DateValue of each bound, and
            // date2 has already been moved one day later as in GetDateCmd.
            if (date1.HasValue && date2.HasValue)
                tmp = "YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field]) >= DateValue(#Date1#) AND YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  < DateValue(#Date2#)";
            else if (!date1.HasValue && date2.HasValue)
                tmp = "YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  < DateValue(#Date2#)";
            else if (date1.HasValue)
                tmp = "YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  >= DateValue(#Date1#)";
            else
            {
                // Strips the optional "AND …" fragments written in the template, in the same
                // spellings as the conditions above, when no bound is given.
                query = query.Replace("AND YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  >= DateValue(#Date1#)", "");
                query = query.Replace("AND YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field]) >= DateValue(@Date1)", "");
                query = query.Replace("AND YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  < DateValue(#Date2#)", "");
                query = query.Replace("AND YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  < DateValue(@Date2)", "");
                query = query.Replace("AND YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  < DateValue(#Date2#)", "");
                query = query.Replace("AND YEAR([@field]) * 10000 + MONTH([@field]) * 100 + DAY([@field])  < DateValue(@Date2)", "");
            }
            tmp = tmp.Replace("@field", field);
            query = query.Replace("$FCONST$", tmp);
            OleDbCommand cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
            if (date1.HasValue)
                cmd.Parameters.AddWithValue("@Date1", date1.Value.Date);
            if (date2.HasValue)
                cmd.Parameters.AddWithValue("@Date2", date2.Value.Date);
            return cmd;
        }

        /// <summary>
        /// Two-filter variant: $CONST$ gets a condition on field from date1/date2, and $CONST2$
        /// gets one on field2 from date3/date4. Unlike the two-date overload, no extra day is added
        /// to date2 or date4, so their &lt; comparisons exclude that day itself.
        /// </summary>
        public static OleDbCommand GetDateCmd(string query, string field, DateTime? date1, DateTime? date2, string field2, DateTime? date3, DateTime? date4)
        {
            string tmp = "";
            // First filter, with the same shape rules as GetDateCmd. With neither bound, tmp stays
            // empty and $CONST$ disappears.
            if (date1.HasValue && date2.HasValue)
                tmp = "[@field] >= #Date1# AND [@field] < #Date2#";
            else if (!date1.HasValue && date2.HasValue)
                tmp = "[@field] < #Date2#";
            else if (date1.HasValue)
                tmp = "[@field] >= #Date1#";
            else
            {
                query = query.Replace("AND [@field] >= #Date1#", "");
                query = query.Replace("AND [@field] < #Date2#", "");
                query = query.Replace("AND [@field] >= @Date1", "");
                query = query.Replace("AND [@field] < @Date2#", "");
            }
            tmp = tmp.Replace("@field", field);
            query = query.Replace("$CONST$", tmp);

            // Second filter. It reuses the same Date1/Date2 condition text but is driven by
            // date3/date4 and placed into $CONST2$ with field2.
            tmp = "";
            if (date3.HasValue && date4.HasValue)
                tmp = "[@field] >= #Date1# AND [@field] < #Date2#";
            else if (!date3.HasValue && date4.HasValue)
                tmp = "[@field] < #Date2#";
            else if (date3.HasValue)
                tmp = "[@field] >= #Date1#";
            else
            {
                query = query.Replace("AND [@field] >= #Date1#", "");
                query = query.Replace("AND [@field] < #Date2#", "");
                query = query.Replace("AND [@field] >= @Date1", "");
                query = query.Replace("AND [@field] < @Date2#", "");
            }
            // field2 is substituted only into the second condition, after the first one has
            // already been written into the query.
            tmp = tmp.Replace("@field", field2);
            query = query.Replace("$CONST2$", tmp);

            OleDbCommand cmd = new OleDbCommand(query, DatabaseHelper.MainConnection);
            // Up to four parameters are added in the order Date1, Date2, Date3, Date4, each only
            // when its value exists. Positional binding therefore shifts whenever one of them is
            // null.
            if (date1.HasValue)
                cmd.Parameters.AddWithValue("@Date1", date1.Value.Date);
            if (date2.HasValue)
                cmd.Parameters.AddWithValue("@Date2", date2.Value.Date);
            if (date3.HasValue)
                cmd.Parameters.AddWithValue("@Date3", date3.Value.Date);
            if (date4.HasValue)
                cmd.Parameters.AddWithValue("@Date4", date4.Value.Date);
            return cmd;
        }

        #endregion

        #region Export Excel
        /// <summary>
        /// Writes headers to row 1 and data from row 2 into a new worksheet "Sheet1" with EPPlus,
        /// saves to path and opens the file with its associated program. Any exception shows an
        /// error box and returns false, so a file left open in another program makes the call fail
        /// here.
        /// </summary>
        public static bool ExportExcel(string path, List<string> headers, List<string[]> data)
        {
            try
            {
                FileInfo newFile = new FileInfo(path);
                // An existing file is deleted first so the package starts empty instead of loading
                // the old workbook. The FileInfo is recreated so its cached Exists state is fresh.
                if (newFile.Exists)
                {
                    newFile.Delete();
                    newFile = new FileInfo(path);
                }
                using (ExcelPackage excelPackage = new ExcelPackage(newFile))
                {
                    ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.Add("Sheet1");

                    for (int i = 0; i < headers.Count; i++)
                        worksheet.Cells[1, i + 1].Value = headers[i];

                    // Cells that StringTools.IsNumber accepts are stored as doubles after
                    // StringTools.GetExcellNumber, so Excel sees numbers. Every other cell is
                    // stored as the original string.
                    for (int i = 0; i < data.Count; i++)
                        for (int j = 0; j < data[i].Length; j++)
                            if (StringTools.IsNumber(data[i][j]))
                                worksheet.Cells[i + 2, j + 1].Value = Convert.ToDouble(StringTools.GetExcellNumber(data[i][j]));
                            else
                                worksheet.Cells[i + 2, j + 1].Value = data[i][j];

                    // Base style covers rows 1 to data.Count + 1 and columns 1 to headers.Count.
                    // Data columns beyond the header count get values but not this style.
                    using (ExcelRange r = worksheet.Cells[1, 1, data.Count + 1, headers.Count])
                    {
                        r.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        r.Style.Fill.BackgroundColor.SetColor(Color.White);
                        r.Style.Font.Color.SetColor(Color.Black);
                        r.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        r.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        r.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                        r.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        r.Style.VerticalAlignment = ExcelVerticalAlignment.Top;
                        r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        r.Style.Font.Name = "Tahoma";
                        r.Style.Font.Size = 12;
                    }
                    // Header row only: bold white text on a solid blue fill (0, 162, 232). It is
                    // applied after the base style, so these settings win for row 1.
                    using (ExcelRange r = worksheet.Cells[1, 1, 1, headers.Count])
                    {
                        r.Style.Font.Bold = true;
                        r.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        r.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0, 162, 232));
                        r.Style.Font.Color.SetColor(Color.White);
                    }
                    // Column widths are fitted after all values and fonts are set, so the fit uses
                    // the final text and font size.
                    worksheet.Cells.AutoFitColumns();
                    excelPackage.Workbook.Properties.Title = "گوتحه من ایجنت";
                    excelPackage.Workbook.Properties.Author = "ValdaLor";
                    excelPackage.Workbook.Properties.Comments = "";
                    excelPackage.Workbook.Properties.Company = "";
                    excelPackage.Save();

                    // Opens the saved workbook with the program Windows associates with the file
                    // type. This runs inside the try, so a failure here also returns false.
                    Process.Start(excelPackage.File.FullName);
                }
            }
            catch
            {
                // Error box shown for any failure in the export above.
                MessageBoxFa.Show("خروجی مناسب نمی باشد.", "موفق نبودن فرآیند", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Plain export: same file replacement, header row and data rows as ExportExcel, but every
        /// cell is stored as a string, no styling is applied and the file is not opened afterwards.
        /// </summary>
        public static bool ExportExcelClassic(string path, List<string> headers, List<string[]> data)
        {
            try
            {
                FileInfo newFile = new FileInfo(path);
                if (newFile.Exists)
                {
                    newFile.Delete();
                    newFile = new FileInfo(path);
                }
                using (ExcelPackage excelPackage = new ExcelPackage(newFile))
                {
                    ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.Add("Sheet1");

                    for (int i = 0; i < headers.Count; i++)
                        worksheet.Cells[1, i + 1].Value = headers[i];

                    // No number detection here, so numeric text stays text in the sheet.
                    for (int i = 0; i < data.Count; i++)
                        for (int j = 0; j < data[i].Length; j++)
                            worksheet.Cells[i + 2, j + 1].Value = data[i][j];

                    worksheet.Cells.AutoFitColumns();
                    excelPackage.Workbook.Properties.Title = "گوتحه من ایجنت";
                    excelPackage.Workbook.Properties.Author = "ValdaLor";
                    excelPackage.Workbook.Properties.Comments = "";
                    excelPackage.Workbook.Properties.Company = "";
                    excelPackage.Save();
                }
            }
            catch
            {
                // Shown for any exception in the export, including the delete or save failing
                // because the file is open.
                MessageBoxFa.Show("کاربرگ خروجی بدلیل باز بودن موفق به ایجاد یا جایگذاری نمی شود.", "خطا در فایل خروجی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            return true;
        }

        #endregion

        #region Print Setting Registry
        /// <summary>
        /// Writes orientation values into the current user's Internet Explorer PageSetup key, which
        /// WebBrowser printing reads. It does nothing when the key is missing, and all errors are
        /// ignored.
        /// </summary>
        public static void SetPrinterPage()
        {
            try
            {
                string PathKey = "SOFTWARE\\Microsoft\\Internet Explorer\\PageSetup";
                // The key is opened writable. A null result means the key does not exist, and it
                // is not created.
                RegistryKey Rkey = Registry.CurrentUser.OpenSubKey(PathKey, true);
                if (Rkey != null)
                {
                    Rkey.SetValue("footer_orientation", 1, RegistryValueKind.DWord);
                    Rkey.SetValue("header_orientation", 9, RegistryValueKind.DWord);
                    Rkey.SetValue("print_orientation", 1, RegistryValueKind.DWord);
                    Rkey.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the top and bottom print margins in the same PageSetup key. SetValue on a double
        /// stores it as a string value.
        /// </summary>
        public static void SetPrinterMargin()
        {
            try
            {
                string PathKey = "SOFTWARE\\Microsoft\\Internet Explorer\\PageSetup";
                RegistryKey Rkey = Registry.CurrentUser.OpenSubKey(PathKey, true);
                if (Rkey != null)
                {
                    // Both margins get the same value, 1. The left and right margins are left
                    // unchanged.
                    Rkey.SetValue("margin_bottom", 1d);
                    Rkey.SetValue("margin_top", 1d);
                    Rkey.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the page header and footer text and turns background printing on for WebBrowser
        /// printing. InitValues calls it at startup.
        /// </summary>
        public static void SetPrinterHeaderFooter()
        {
            try
            {
                string PathKey = "SOFTWARE\\Microsoft\\Internet Explorer\\PageSetup";
                RegistryKey Rkey = Registry.CurrentUser.OpenSubKey(PathKey, true);
                if (Rkey != null)
                {
                    // Empty header and footer values remove the default title, URL and page text
                    // from printed pages.
                    Rkey.SetValue("footer", "");
                    Rkey.SetValue("header", "");
                    Rkey.SetValue("print_background", "yes");
                    Rkey.Close();
                }
            }
            catch { }
        }

        #endregion

        #region Number Format
        /// <summary>
        /// Formats with the digit settings of the shared DisplayData.
        /// </summary>
        public static string ToNumberString(double value, bool money)
        {
            return ToNumberString(value, money, Utils.DisplayData);
        }
        /// <summary>
        /// Formats value using info.FormatMoney when money is true, or info.FormatValue otherwise.
        /// The result is passed through PersianDateHelper.FormatDisplayNumberSeparated.
        /// </summary>
        public static string ToNumberString(double value, bool money, DisplayInfo info)
        {
            // A setting of zero or below builds a pattern of zero digits. A positive setting
            // rounds the value to a multiple of 10^point.
            int point = money ? info.FormatMoney : info.FormatValue;
            string query = "";
            double value2 = value;
            // For point <= 0 the pattern is one "0" plus -point more zeros. For example, -2 gives
            // "000".
            if (point <= 0)
            {
                for (int i = 0; i < point * -1; i++)
                    query += "0";
                query = "0" + query;
            }
            else
            {
                // With point 3, 12345.6 becomes Math.Round(12.3456) * 1000 = 12000. Math.Round
                // rounds midpoints to even, so 2500 with point 3 gives 2000.
                query = "#";
                value2 = Math.Round(value2 / Math.Pow(10, point), 0) * Math.Pow(10, point);
            }
            if (!money)
                query = query.Replace("٫", "");
            // The three-section format positive;negative;zero prints negatives with the positive
            // pattern and no minus sign. With the "#" pattern the empty zero section makes zero
            // print as an empty string.
            return PersianDateHelper.FormatDisplayNumberSeparated(value2.ToString(query + ";" + query + ";"));
        }

        /// <summary>
        /// Same pattern and rounding as ToNumberString, but always from DisplayData and without the
        /// separator formatting. leftNegative chooses whether the minus sign is kept.
        /// </summary>
        public static string ToNumberStringList(double value, bool money, bool leftNegative)
        {
            int point = money ? DisplayData.FormatMoney : DisplayData.FormatValue;
            string query = "";
            double value2 = value;
            if (point <= 0)
            {
                for (int i = 0; i < point * -1; i++)
                    query += "0";
                query = "0" + query;
            }
            else
            {
                query = "#";
                value2 = Math.Round(value2 / Math.Pow(10, point), 0) * Math.Pow(10, point);
            }
            if (!money)
                query = query.Replace("٫", "");
            // A single-section format keeps the minus sign. The three-section form drops it as in
            // ToNumberString, and with "#" zero prints as empty in both forms.
            if (leftNegative)
                return (value2.ToString(query));
            else
                return (value2.ToString(query + ";" + query + ";"));
        }
        public static string ToNumberStringList(double value, bool money)
        {
            return ToNumberStringList(value, money, false);
        }

        #endregion

        /// <summary>
        /// Replaces DisplayData with a fresh DisplayInfo and loads it through Read. References
        /// taken from the old object keep the old values.
        /// </summary>
        public static void ReadDisplayInfo()
        {
            DisplayData = new DisplayInfo();
            DisplayData.Read();
        }

        #region Init and Edit Values

        /// <summary>
        /// Repairs and seeds the Access database: it rewrites option row 4 into its newer layout,
        /// creates missing tables and inserts missing TblOptionsDisplay rows. It must be called
        /// while MainConnection is closed, since OpenConnection restarts the program if it finds it
        /// open, and it closes the connection again at the end.
        /// </summary>
        public static void CorrectItemValues()
        {
            // Opens MainConnection for the reader below and the TblOptionsDisplay reader further
            // down.
            OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Val FROM TblOptions WHERE ID=4", DatabaseHelper.MainConnection).ExecuteReader();
            DisplayInfo di;
            bool hasinfo;
            if (reader.Read())
            {
                char[] sep = { '#' };
                // The row 4 value is a list separated by '#'.
                string[] args = reader["Val"].ToString().Split(sep);
                // Exactly 12 parts marks the old layout. The rewrite puts "*" after the tenth
                // part, so "a#…#j#k#l" becomes "a#…#j#*k#l#". That result splits into 13 parts, so
                // a later run leaves it unchanged.
                if (args.Length == 12)
                {
                    string q = "";
                    for (int i = 0; i < 10; i++)
                        q += args[i] + "#";
                    q += "*";
                    // Parts 10 and 11 are appended after the marker, each followed by '#'. Quotes
                    // are doubled before the value is embedded in the UPDATE text.
                    q += args[10] + "#" + args[11] + "#";
                    DatabaseHelper.ExecuteNonQuery2("UPDATE TblOptions SET Val='" + q.Replace("'", "''") + "' WHERE ID=4");
                }
            }
            else
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptions(ID, Val) VALUES(4, '#*#*#*#*#*#*#*#*#')");
            // The reader is closed before the table checks that follow.
            reader.Close();
            // MSysObjects lists the database's objects, and a count of 0 means the table is
            // missing and gets created. COUNT(*) comes back as an Int32, which the (int) casts
            // rely on.
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM MSysObjects WHERE (MSysObjects.Name) = 'TblUser'") == 0)
                DatabaseHelper.ExecuteNonQuery2("Create TABLE TblUser([UserName] text(50), [Pass] text(50))");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM MSysObjects WHERE (MSysObjects.Name) = 'TblCallState'") == 0)
                DatabaseHelper.ExecuteNonQuery2("CREATE TABLE TblCallState(ID INT PRIMARY KEY, ArticleTitle TEXT(100), ArticleVal INT, LimitCount INT)");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM MSysObjects WHERE (MSysObjects.Name) = 'TblPatterns'") == 0)
                DatabaseHelper.ExecuteNonQuery2("CREATE TABLE TblPatterns(PersonID INT, Card INT, Pattern MEMO, PatternNumber NUMBER, IsLocked BIT, Date TEXT(50))");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM MSysObjects WHERE (MSysObjects.Name) = 'TblOptionsDisplay'") == 0)
                DatabaseHelper.ExecuteNonQuery2("Create TABLE TblOptionsDisplay([ID] INT PRIMARY KEY, [Name] text(50), [Type] text(50), [Val] text(50), OrderNumber INT, LastCheckUpdate Text(100), LockState TEXT(500))");
            // Each check below inserts one settings row with a fixed negative ID only when that ID
            // is absent, so existing values are never overwritten and the method can run on every
            // start.
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-2") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-2, 'MaxRows', 'OPDConfig', '100', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-3") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-3, 'DisplayTheme', 'UPDConfig', '573681882', 0, '', '123')");

            di = new DisplayInfo();
            hasinfo = false;
            // The ID -4 row acts as a one-time marker. The first time it is inserted, flags are
            // copied from existing TblOptionsDisplay rows into a new DisplayInfo that is saved at
            // the end.
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-4") == 0)
            {
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-4, 'AutoUpdate', 'DTCConfig', '867187413', 0, '', '123')");
                di = new DisplayInfo();
                // Reads the first four rows returned, without ORDER BY, and each row sets up to
                // two flags when its Val is exactly "True". The Read results are not checked.
                OleDbDataReader fr = new OleDbCommand("SELECT * FROM TblOptionsDisplay", DatabaseHelper.MainConnection).ExecuteReader();
                fr.Read();
                // The same row's Val drives both Name and Logo, and the pairs below follow the
                // same pattern for the next rows.
                if (fr["Val"].ToString() == "True")
                    di.Name = 1;
                if (fr["Val"].ToString() == "True")
                    di.Logo = 1;
                fr.Read();
                if (fr["Val"].ToString() == "True")
                    di.Tel = 1;
                if (fr["Val"].ToString() == "True")
                    di.FactorGroup = 1;
                fr.Read();
                if (fr["Val"].ToString() == "True")
                    di.Address = 1;
                if (fr["Val"].ToString() == "True")
                    di.FactorSubGroup = 1;
                fr.Read();
                if (fr["Val"].ToString() == "True")
                    di.FactorSerial = 1;
                fr.Close();
                hasinfo = true;
            }

            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-5") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-5, 'DateLanguage', 'DTCPConfig', '324725232', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-6") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-6, 'FormatMoney', 'APOption', '-1191572174', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-7") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-7, 'ShowCarryItemForm', 'POConfig', '-328072437', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-8") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-8, 'LogoName', 'POConfig', '534317242', 0, '" + DateTime.Today.ToShortDateString() + "', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-9") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-9, 'ShowPriceChanged', 'POConfig', '-466206838', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-11") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-11, 'EditHour', 'POConfig', '640048789', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-12") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-12, 'CloseState', 'TPOConfig', '-2070808395', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-15") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-15, 'DisplayDay', 'TPOConfig', '-1420702437', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-16") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-16, 'TakePrinter', 'TPOConfig', '-700508925', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-17") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-17, 'GarsonPrinter', 'TPOConfig', '1598480113', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-18") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-18, 'CancelState', 'TPOConfig', '-1517188674', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-19") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-19, 'CancelRecord', 'TPOConfig', '-634742482', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-22") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-22, 'DefaultPatternCount', 'POConfig', '100', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-23") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-23, 'DefaultEachPersonPatternCount', 'POConfig', '10', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-24") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-24, 'EqualPasses', 'POConfig', '-1078252863', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-210") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-210, 'AllContacts', 'POConfig', '-1252799956', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-211") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-211, 'DefaultPassPrice', 'POConfig', '-831783767', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-212") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-212, 'IntelligentPassPrice', 'POConfig', '-1747942966', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-28") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-28, 'EncryptReader', 'POConfig', '-466379878', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-515") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-515, 'ShowBankScr', 'POConfig', '573819222', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-516") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-516, 'ShowNameScr', 'POConfig', '573819222', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-517") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-517, 'ShowSumScr', 'POConfig', '573819222', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-518") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-518, 'ShowChargeScr', 'POConfig', '633829092', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-519") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-519, 'ShowRemainScr', 'POConfig', '633013278', 0, '', '123')");
            if ((int)DatabaseHelper.ExecuteScalar2("SELECT COUNT(*) FROM TblOptionsDisplay WHERE ID=-111") == 0)
                DatabaseHelper.ExecuteNonQuery2("INSERT INTO TblOptionsDisplay(ID, [Name], [Type], [Val], OrderNumber, LastCheckUpdate, LockState) VALUES(-111, 'PrintCopyFactor', 'POConfig', '-262572224', 0, '', '123')");

            // Rows that exist without a LockState get the same '123' value the inserts above use.
            DatabaseHelper.ExecuteNonQuery2("UPDATE TblOptionsDisplay SET LockState='123' WHERE LockState IS NULL");
            DatabaseHelper.MainConnection.Close();
            // The copied flags are saved only after MainConnection has been closed, and only in
            // the run that created row -4.
            if(hasinfo)
                di.Save();
        }

        /// <summary>
        /// Startup sequence. The database repairs and schema checks run before DisplayData, SMS and
        /// Pattern are loaded, and version updates are applied last.
        /// </summary>
        public static void InitValues()
        {
            // Runs first, so the tables and default rows it creates already exist when the reads
            // below run.
            Utils.CorrectItemValues();
            AccessDatabaseTasks.EnsureSchema();
            Utils.SetPrinterHeaderFooter();

            // DisplayData is assigned here. Helpers that read it fail with a null reference before
            // this point.
            ReadDisplayInfo();
            SMS.ReadDB();
            Pattern.ReadDB();
            AccessDatabaseTasks.ApplyVersionUpdates();
        }

        /// <summary>
        /// Replaces the fixed literal word in every item with CurrencyLabel.Currency. Items are
        /// rewritten as plain strings through ToString.
        /// </summary>
        public static void EditCheckedListCurrency(ref CheckedListBox clb)
        {
            for (int i = 0; i < clb.Items.Count; i++)
                clb.Items[i] = clb.Items[i].ToString().Replace("ریال", "" + CurrencyLabel.Currency + "");
        }

        /// <summary>
        /// Same replacement applied to the column header texts of a ListView.
        /// </summary>
        public static void EditListViewCurrency(ref ListView lv)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
                lv.Columns[i].Text = lv.Columns[i].Text.Replace("ریال", "" + CurrencyLabel.Currency + "");
        }

        #endregion

        /// <summary>
        /// Copies the top-level files of source into target and overwrites existing ones.
        /// Subdirectories are not copied, and a file that fails to copy is skipped without notice.
        /// </summary>
        public static void CopyDirectory(string source, string target)
        {
            var dir = new DirectoryInfo(source);
            Directory.CreateDirectory(target);
            // CreateDirectory does nothing if target already exists. GetFiles throws when source
            // is missing, and that exception is not caught.
            FileInfo[] files = dir.GetFiles();

            foreach (var file in files)
            {
                try
                {
                    var targetFilePath = Path.Combine(target, file.Name);
                    file.CopyTo(targetFilePath, true);
                }
                catch { }
            }
        }

        #region Open Closing
        /// <summary>
        /// Opens MainConnection. Finding it already open is treated as a broken state: the user is
        /// told, the connection is closed and the program restarts.
        /// </summary>
        public static void OpenConnection()
        {
            // Environment.Exit after RestartApp ends this process at once, so the return that
            // follows is never reached.
            if (DatabaseHelper.MainConnection.State == ConnectionState.Open)
            {
                MessageBoxFa.Show("ارتباط با پایگاه داده باز مانده است. برنامه دوباره اجرا می شود.", "خطا در ارتباط", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DatabaseHelper.MainConnection.Close();
                RestartApp();
                Environment.Exit(0);
                return;
            }
            try
            {
                // On failure, retry prompts appear only in local mode or when the settings screen
                // is visible. Otherwise the error is swallowed and the method returns with the
                // connection still closed.
                DatabaseHelper.MainConnection.Open();
            }
            catch
            {
                // The message text changes when the settings screen is visible.
                if (DatabaseHelper.IsLocalMode || AppState.ProgramSettings.IsSettingsVisible)
                {
                    string message = "ارتباط با پایگاه داده برقرار نشد. آیا دوباره تلاش می کنید؟";
                    if (AppState.ProgramSettings.IsSettingsVisible)
                        message = "ارتباط با سرور برقرار نشد. آیا دوباره تلاش می کنید؟";
                    // Each Yes retries Open and returns on the first success. No leaves the loop.
                    while (MessageBoxFa.Show(message, "خطا در ارتباط", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                    {
                        try
                        {
                            DatabaseHelper.MainConnection.Open();
                            return;
                        }
                        catch { }
                    }
                    // Declining a retry ends the process.
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Opens LocalConnection, with the same already-open restart as OpenConnection. Open errors
        /// are not caught here and reach the caller.
        /// </summary>
        public static void OpenConnectionLocal()
        {
            if (DatabaseHelper.LocalConnection.State == ConnectionState.Open)
            {
                MessageBoxFa.Show("ارتباط با پایگاه داده باز مانده است. برنامه دوباره اجرا می شود.", "خطا در ارتباط", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                DatabaseHelper.LocalConnection.Close();
                RestartApp();
                Environment.Exit(0);
                return;
            }
            // No retry prompt: an exception from Open propagates.
            DatabaseHelper.LocalConnection.Open();
        }

        /// <summary>
        /// Starts a new copy of the executable, ProgramName plus ".exe" in ConfigDirectory, then
        /// exits the current one. A failed start is ignored, so the program may simply exit.
        /// </summary>
        public static void RestartApp()
        {
            try
            {
                // The new process is started before ExitApp, so it is launching while this one
                // shuts down.
                Process.Start(Path.Combine(AppState.ProgramSettings.ConfigDirectory, AppState.ProgramSettings.ProgramName + ".exe"));
            }
            catch { }
            ExitApp();
        }

        public static void ExitApp()
        {
            // AutoExit is already true while Application.Exit closes the open forms.
            AutoExit = true;
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        #region Move ListView Items

        /// <summary>
        /// Targets for MoveListViewItems: one step up or down, or to the first or last position.
        /// </summary>
        public enum MoveDirection { Up, Down, UpEnd, DownEnd };
        /// <summary>
        /// Moves the first selected item and then renumbers the first column 1..n. At least one
        /// item must be selected, or SelectedItems[0] throws.
        /// </summary>
        public static void MoveListViewItems(ListView sender, MoveDirection direction)
        {
            // Sorting and the sorter are cleared, otherwise the ListView would re-sort and undo
            // the manual position.
            sender.Sorting = System.Windows.Forms.SortOrder.None;
            sender.ListViewItemSorter = null;
            // Only the first selected item is moved, even when several are selected.
            ListViewItem lvi = sender.SelectedItems[0];
            int Newindex = 0;
            switch (direction)
            {
                case MoveDirection.Up:
                    // Up on the first item gives -1, and Down on the last gives Count, which is
                    // past the end once the item has been removed. Insert throws in both cases.
                    // For example, with 4 items, Up on index 2 inserts it at 1.
                    Newindex = lvi.Index - 1;
                    break;
                case MoveDirection.Down:
                    Newindex = lvi.Index + 1;
                    break;
                case MoveDirection.UpEnd:
                    Newindex = 0;
                    break;
                case MoveDirection.DownEnd:
                    Newindex = sender.Items.Count - 1;
                    break;
            }
            // The item is removed before insertion, so DownEnd's index Count - 1 equals the
            // shortened count and the item is appended.
            sender.Items.RemoveAt(lvi.Index);
            sender.Items.Insert(Newindex, lvi);
            // The first column is rewritten to show the new 1-based position of every row.
            for (int i = 0; i < sender.Items.Count; i++)
                sender.Items[i].SubItems[0].Text = (i + 1).ToString();
        }
        #endregion

        #region GroupBox Text Replace
        /// <summary>
        /// Replaces oldText with newText in every column header of the ListView.
        /// </summary>
        public static void TextReplace(ListView lv, string oldText, string newText)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
                lv.Columns[i].Text = lv.Columns[i].Text.Replace(oldText, newText);
        }

        /// <summary>
        /// Rewrites each ComboBox item as its ToString text with the replacement applied, so
        /// non-string items become strings.
        /// </summary>
        public static void TextReplace(ComboBox cmb, string oldText, string newText)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
                cmb.Items[i] = cmb.Items[i].ToString().Replace(oldText, newText);

        }

        /// <summary>
        /// Applies the replacement to the direct children of the GroupBox and to the items of
        /// ComboBox children. Nested containers are not walked.
        /// </summary>
        public static void TextReplace(GroupBox gb, string oldText, string newText)
        {
            foreach (Control c in gb.Controls)
            {
                // The exact-type test below means only a plain ComboBox has its items changed, not
                // a subclass.
                c.Text = c.Text.Replace(oldText, newText);
                if (c.GetType() == typeof(ComboBox))
                    TextReplace((ComboBox)c, oldText, newText);
            }
        }

        /// <summary>
        /// Applies the replacement to the Text and ToolTipText of the ToolStrip's items.
        /// </summary>
        public static void TextReplace(ToolStrip ts, string oldText, string newText)
        {
            foreach (Object c in ts.Items)
                for (int i = 0; i < ts.Items.Count; i++)
                {
                    ts.Items[i].Text = ts.Items[i].Text.Replace(oldText, newText);
                    // ToolTipText can be null, and calling Replace on null would throw.
                    if (ts.Items[i].ToolTipText != null)
                        ts.Items[i].ToolTipText = ts.Items[i].ToolTipText.Replace(oldText, newText);
                }
        }

        /// <summary>
        /// Applies the replacement to the form's direct controls and its title. Exact-type checks
        /// decide which overload handles a control's contents, so derived control types get only
        /// their own Text changed.
        /// </summary>
        public static void TextReplace(System.Windows.Forms.Form form, string oldText, string newText)
        {
            foreach (Control c in form.Controls)
            {
                // WebBrowser controls are skipped entirely, including their Text.
                if (c.GetType() != typeof(WebBrowser))
                {
                    c.Text = c.Text.Replace(oldText, newText);
                    // GroupBoxes, ComboBoxes, ListViews and ToolStrips also get their inner texts
                    // replaced, through the matching overload.
                    if (c.GetType() == typeof(GroupBox))
                        TextReplace((GroupBox)c, oldText, newText);
                    else if (c.GetType() == typeof(ComboBox))
                        TextReplace((ComboBox)c, oldText, newText);
                    else if (c.GetType() == typeof(ListView))
                        TextReplace((ListView)c, oldText, newText);
                    else if (c.GetType() == typeof(ToolStrip))
                        TextReplace((ToolStrip)c, oldText, newText);
                }
            }
            form.Text = form.Text.Replace(oldText, newText);
        }

        #endregion

        #region Get Url Method
        /// <summary>
        /// Downloads url as text. It first tries to read the response as a gzip stream, and on any
        /// failure requests the URL again with DownloadString.
        /// </summary>
        public static string GetUrlData(string url)
        {
            using (WebClient client = new WebClient())
            {
                // These ServicePointManager settings are process-wide: TLS 1.2 and the connection
                // limit apply to every later request in the program, not only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                try
                {
                    client.Headers.Add("accept-encoding", "deflate, br");
                    client.Headers[HttpRequestHeader.ContentType] = "valdalor.ir";
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.AcceptEncoding] = "en-US,en;q=0.5";
                    client.Headers.Add("Accept", "*/*");
                    // OpenRead's response is decompressed as gzip and read to the end. A body that
                    // is not gzip throws and falls through to the catch.
                    return new System.IO.StreamReader(new System.IO.Compression.GZipStream(client.OpenRead(url), System.IO.Compression.CompressionMode.Decompress)).ReadToEnd();
                }
                catch
                {
                    // Second request, decoded with the client's UTF-8 encoding. An exception here
                    // reaches the caller.
                    return client.DownloadString(url);
                }
            }
        }
        #endregion

        #region Custom Font
        /// <summary>
        /// Private font collections filled by InitSoftwareFonts and used by GetSoftwareFont. They
        /// stay empty until InitSoftwareFonts has run.
        /// </summary>
        public static PrivateFontCollection PfcYekan = new PrivateFontCollection();
        public static PrivateFontCollection PfcYekanEn = new PrivateFontCollection();
        public static PrivateFontCollection PfcKoodak = new PrivateFontCollection();
        /// <summary>
        /// Writes each embedded font from MainResource to ConfigDirectory when the file is missing,
        /// then registers the file in its collection. It must run before GetSoftwareFont.
        /// </summary>
        public static void InitSoftwareFonts()
        {
            string file = Path.Combine(AppState.ProgramSettings.ConfigDirectory, "BYekan.ttf");
            // An existing file is reused as it is. A failed write is ignored, and AddFontFile then
            // throws if the file is still missing.
            if (!File.Exists(file))
            {
                try
                {
                    File.WriteAllBytes(file, MainResource.B_Yekan);
                }
                catch { }
            }
            // Each file is added only to its own collection, so Families[0] in GetSoftwareFont is
            // that font.
            PfcYekan.AddFontFile(file);

            string file2 = Path.Combine(AppState.ProgramSettings.ConfigDirectory, "BYekanEn.ttf");
            if (!File.Exists(file2))
            {
                try
                {
                    File.WriteAllBytes(file2, MainResource.B_Yekan_En);
                }
                catch { }
            }
            PfcYekanEn.AddFontFile(file2);

            string file3 = Path.Combine(AppState.ProgramSettings.ConfigDirectory, "BKoodak.ttf");
            if (!File.Exists(file3))
            {
                try
                {
                    File.WriteAllBytes(file3, MainResource.B_Koodak);
                }
                catch { }
            }
            PfcKoodak.AddFontFile(file3);
        }

        /// <summary>
        /// Returns one of the fixed font presets, 0 to 7: two Yekan sizes, two YekanEn sizes, two
        /// bold Koodak sizes and two Tahoma sizes. An index outside 0 to 7 returns null.
        /// </summary>
        public static Font GetSoftwareFont(int index)
        {
            Font f = null;
            try
            {
                // Creating a font from an empty collection throws on Families[0], and the catch
                // below handles that.
                switch (index)
                {
                    case 0:
                        f = new Font(PfcYekan.Families[0].Name, 9.5f, FontStyle.Regular);
                        break;
                    case 1:
                        f = new Font(PfcYekan.Families[0].Name, 11.5f, FontStyle.Regular);
                        break;
                    case 2:
                        f = new Font(PfcYekanEn.Families[0].Name, 11, FontStyle.Regular);
                        break;
                    case 3:
                        f = new Font(PfcYekanEn.Families[0].Name, 13, FontStyle.Regular);
                        break;
                    case 4:
                        f = new Font(PfcKoodak.Families[0].Name, 10, FontStyle.Bold);
                        break;
                    case 5:
                        f = new Font(PfcKoodak.Families[0].Name, 12, FontStyle.Bold);
                        break;
                    case 6:
                        f = new Font("Tahoma", 9, FontStyle.Regular);
                        break;
                    case 7:
                        f = new Font("Tahoma", 11, FontStyle.Regular);
                        break;
                }
            }
            catch
            {
                // The fallback asks for the family by name, 9 point regular. GDI+ substitutes a
                // default family if that name is not installed.
                f = new Font("B Yekan", 9, FontStyle.Regular);
            }
            return f;
        }
        #endregion

        /// <summary>
        /// Deletes the .jpg files, matched case-insensitively, directly inside
        /// AppDirectory\EmptyText. Subfolders are left alone, and a file that cannot be deleted is
        /// skipped.
        /// </summary>
        public static void DeletePersonPics()
        {
            foreach (string p in Directory.GetFiles(AppState.ProgramSettings.AppDirectory + "\\" + AppState.ProgramSettings.EmptyText))
            {
                // ToLower makes ".JPG" match as well. Files with other extensions are kept.
                if (Path.GetExtension(p).ToLower() == ".jpg")
                {
                    try
                    {
                        File.Delete(p);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Passes the exception to LogHelper.TextLogError and does nothing else, so it neither
        /// shows the error nor rethrows it.
        /// </summary>
        public static void ExceptionHandler(Exception exp)
        { 
            ValdaLor.Classes.LogHelper.TextLogError(exp);
        }
    }
}
