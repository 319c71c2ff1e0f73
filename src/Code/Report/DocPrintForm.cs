/*
 * Shows the accounting rows of one document as an HTML page in a web browser control, with print,
 * preview, page setup and PDF export of that page. The constructor stores the reference id,
 * document type and print format and presets the A4/A5 combo. Load then wires the combo and key
 * handlers and calls PrintJournal. PrintJournal filters AccountingDoc through GetSQLStr, turns
 * each record into two six-cell rows, sums the amounts and hands everything to PrintTextBuilder to
 * produce DocumentText. Every combo change reruns the query and rebuilds the page, and the export
 * and print handlers act on whatever page the browser currently holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Controls;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Forms;
using App.Ledger;
using Database.Maintenance;
using LabelPrinting;
using PersianDateUtilities;

namespace EasyAccPlusServer.Report
{
    public partial class DocPrintForm : LocalForm
    {
        /// <summary>
        /// Columns holds the header labels and Items the rendered rows. PrintJournal replaces both,
        /// and ExcelItems, on every rebuild, and btnExcel_Click writes Columns and ExcelItems to
        /// the spreadsheet.
        /// </summary>
        private List<string> Columns;
        private List<string[]> Items;
        private List<string[]> ExcelItems;
        private int ReferenceID;
        private PrintTypes PrintType;
        private DocTypes DocType;


        #region Ctor

/// <summary>
/// SelectedIndex is set here before Load subscribes to SelectedIndexChanged, so it does not trigger
/// a rebuild; Load makes the first one. In Thermal mode the combo stays at index -1 and is hidden,
/// and the window is resized.
/// </summary>
public DocPrintForm(int id,DocTypes dt,PrintTypes pt)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);

            ReferenceID = id;
            DocType = dt;
            PrintType = pt;
            switch (PrintType)
            {
                case PrintTypes.A4:
                    cmbFormType.SelectedIndex = 0;
                    break;
                case PrintTypes.A5:
                    cmbFormType.SelectedIndex = 1;
                    break;
                case PrintTypes.Thermal:
                    this.Size = new System.Drawing.Size(550, 500);
                    cmbFormType.Visible = false;
                    btnPDF.Text = "80 میلی متر";
                    break;
            }
        }

        #endregion


        #region Events

/// <summary>
/// Subscribing here, after the constructor picked the index, keeps that initial selection from
/// building the page twice.
/// </summary>
private void frmDocPrint_Load(object sender, EventArgs e)
        {
            cmbFormType.SelectedIndexChanged += new EventHandler(cmbFormType_SelectedIndexChanged);
            wbDocPrint.PreviewKeyDown += new PreviewKeyDownEventHandler(wbDocPrint_PreviewKeyDown);
            PrintJournal();
        }

        /// <summary>
        /// Escape closes the form, Ctrl+P opens the print dialog, Ctrl+Q the preview and Ctrl+T
        /// runs the PDF export. Each early return makes one key press trigger at most one action.
        /// </summary>
        void wbDocPrint_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if (e.Control && e.KeyCode == Keys.P)
            {
                wbDocPrint.ShowPrintDialog();
                return;
            }
            if (e.Control && e.KeyCode == Keys.Q)
            {
                wbDocPrint.ShowPrintPreviewDialog();
                return;
            }
            if (e.Control && e.KeyCode == Keys.T)
            {
                btnPDF_Click(sender, e);

            }
        }

        /// <summary>
        /// Rebuilds the page exactly as a combo change does.
        /// </summary>
        private void frmDocPrint_Activated(object sender, EventArgs e)
        {
            PrintJournal();
        }


        /// <summary>
        /// The print, preview and page setup buttons delegate to the browser's own dialogs, so they
        /// act on the currently rendered HTML.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            wbDocPrint.ShowPrintDialog();
        }

        private void btnPrintView_Click(object sender, EventArgs e)
        {
            wbDocPrint.ShowPrintPreviewDialog();
        }

        private void btnPrintSetup_Click(object sender, EventArgs e)
        {
            wbDocPrint.ShowPageSetupDialog();
        }

        private void cmbFormType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrintJournal();
        }

        private void PrintJournal()
        {
            // True for every index except 1 (A5), including -1 when the combo is hidden in Thermal
            // mode.
            bool ShowComplexer = cmbFormType.SelectedIndex != 1;
            Columns = new List<string>();
            Items = new List<string[]>();
            ExcelItems = new List<string[]>();
            string Title = "فروشگاه نمونه";

            // Three cells: a label, then the total repeated under both amount columns once the
            // loop finishes.
            string[] TotalItems = new string[] { "جمع کل", "", "" };
            Utils.OpenConnection();
            // SELECT * is read by position: 2 is the date, 3 feeds the flag check, 4 and 9 build
            // the description, 5 and 6 the code, 0, 1, 7 and 8 are text cells and 10 is the
            // amount.
            OleDbDataReader dr = new OleDbCommand("SELECT * FROM AccountingDoc WHERE DocTypeId=" + (int)DocType + " AND " + GetSQLStr(), DatabaseHelper.MainConnection).ExecuteReader();
            double Total = 0;
            Columns.Add("شماره سند");
            Columns.Add("تاریخ");
            Columns.Add("شرح");
            Columns.Add("آدرس");
            Columns.Add("شماره حساب" + " " + CurrencyLabel.Currency + " ");
            Columns.Add("باقیمانده حساب" + " " + CurrencyLabel.Currency + " " + "تا تاریخ");
            // Des is declared outside the loop and passed to the builder once, after all rows. A
            // record with field 9 "X" and field 4 "12" yields the "X" part, then " / ", then the
            // invoice part.
            string Des = "";
            while (dr.Read())
            {
                // The flag decides which of the two amount cells gets the value in each row.
                bool HasMinus = LedgerService.IsFlagEnabled(int.Parse(dr[3].ToString()));
                if (dr[9].ToString() != "")
                {
                    Des = "بابت" + " " + dr[9].ToString();
                }
                if (dr[4].ToString() != "")
                {
                    if (Des != "")
                    {
                        Des += " / ";
                    }
                    Des = Des + "شماره فاکتور" + " " + dr[4].ToString();
                }
                // First row of the pair, using text fields 7 and 8.
                string[] val = new string[]{
                                PersianDateHelper.FormatDateForDisplay(DateTime.Parse(dr[2].ToString())),
                                LedgerService.BuildCode(int.Parse(dr[5].ToString()), int.Parse(dr[6].ToString())),
                                dr[7].ToString(),dr[8].ToString(), 
                                "", 
                                ""};
                if (HasMinus)
                {
                    val[4] = Utils.ToNumberString(0, true);
                    val[5] = Utils.ToNumberString(double.Parse(dr[10].ToString()), true);
                }
                else
                {
                    val[4] = Utils.ToNumberString(double.Parse(dr[10].ToString()), true);
                    val[5] = Utils.ToNumberString(0, true);
                }
                // Copies val into a fresh array before val is reassigned for the second row.
                string[] SingleItems = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    SingleItems[i] = val[i];
                }
                Items.Add(SingleItems);

                // Second row of the pair, using fields 0 and 1, with the amount placed in the
                // opposite column. For amount 500 with the flag off, the first row has 500 in cell
                // 4 and 0 in cell 5, and the second row the reverse.
                val = new string[]{
                                PersianDateHelper.FormatDateForDisplay(DateTime.Parse(dr[2].ToString())),
                                LedgerService.BuildCode(int.Parse(dr[5].ToString()), int.Parse(dr[6].ToString())),
                                dr[0].ToString(),dr[1].ToString(), 
                                "", 
                                ""};
                if (HasMinus)
                {
                    val[4] = Utils.ToNumberString(double.Parse(dr[10].ToString()), true);
                    val[5] = Utils.ToNumberString(0, true);
                }
                else
                {
                    val[4] = Utils.ToNumberString(0, true);
                    val[5] = Utils.ToNumberString(double.Parse(dr[10].ToString()), true);
                }
                SingleItems = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    SingleItems[i] = val[i];
                }
                Items.Add(SingleItems);
                // Each record's amount is added once even though it appears in two rows, so both
                // total cells match the sum of either side: records of 500 and 300 give 800.
                Total += double.Parse(dr[10].ToString());
            }
            // The reader and the shared connection are closed before the HTML is built.
            dr.Close();
            DatabaseHelper.MainConnection.Close();

            // The label includes the total written in words through NumberToWords, followed by the
            // currency label.
            TotalItems[0] = "جمع کل" + " " + PersianDateHelper.NumberToWords(Total) + " " + CurrencyLabel.Currency;

            TotalItems[1] = TotalItems[2] = Utils.ToNumberString(Total, true);
            wbDocPrint.Refresh();
            // Assigning DocumentText replaces the whole page, and the print buttons act on this
            // new content.
            wbDocPrint.DocumentText = PrintTextBuilder.BuildTicketText(Title, Columns, Items, TotalItems, ShowComplexer, Des);

        }

        /// <summary>
        /// Maps the document type to the column that links AccountingDoc rows to ReferenceID. The
        /// factor types use PreFactorId, most types use DocId, checks use CheckId, and Fund,
        /// Harvest and ReturnFactor use their own id columns. A type with no case returns an empty
        /// string.
        /// </summary>
        private string GetSQLStr()
        {
            string s = "";
            switch (DocType)
            {
                case DocTypes.BuyFactor:
                    s = "PreFactorId=" + ReferenceID.ToString();
                    break;
                case DocTypes.SellFactor:
                    s = "PreFactorId=" + ReferenceID.ToString();
                    break;
                case DocTypes.BackFactor:
                    s = "PreFactorId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Received:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Pay:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Cost:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Creditor:
                    // Creditor and Debtor match by subject, not by document: the current company
                    // type from Utils.DisplayData plus ReferenceID as SubjectId.
                    s = "SubjectTypeId='" + Utils.DisplayData.CompanyType + "' AND SubjectId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Debtor:
                    s = "SubjectTypeId='" + Utils.DisplayData.CompanyType + "' AND SubjectId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Income:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Loan:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.LoanDetail:
                    s = "DocId=" + ReferenceID.ToString();
                    // LoanDetail requires both DocId and SubjectId to equal the same ReferenceID.
                    s += " And SubjectTypeId='" + Utils.DisplayData.CompanyType + "' AND SubjectId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Transfer:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Dealing:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.BuyCheck:
                    s = "CheckId=" + ReferenceID.ToString();
                    break;
                case DocTypes.SellCheck:
                    s = "CheckId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Fund:
                    s = "FundId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Harvest:
                    s = "BargahId=" + ReferenceID.ToString();
                    break;
                case DocTypes.ReturnFactor:
                    s = "ReturnFactorId=" + ReferenceID.ToString();
                    break;

                case DocTypes.Salary:
                    s = "SubjectTypeId=" + Utils.DisplayData.CompanyType + " AND DocId=" + ReferenceID.ToString();
                    break;
                case DocTypes.Wage:
                    s = "DocId=" + ReferenceID.ToString();
                    break;
            }
            return s;
        }


        /// <summary>
        /// Needs a rendered page and at least one column, then writes Columns and ExcelItems to the
        /// path chosen in the .xls save dialog.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (wbDocPrint.DocumentText == "" || Columns.Count == 0)
            {
                MessageBoxFa.Show("ابتدا گزارش خود را تعیین کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Utils.ExportExcel(saveFileDialog1.FileName, Columns, ExcelItems);
            }
        }

        /// <summary>
        /// Hands the browser control itself to Utils.ExportPdf. In Thermal mode only the button
        /// text changes, so this same handler still runs.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            if (wbDocPrint.DocumentText == "")
            {
                MessageBoxFa.Show("ابتدا گزارش خود را تعیین کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(wbDocPrint);
        }

        #endregion
    }
}
