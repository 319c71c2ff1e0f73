/*
 * Shows a printable invoice preview in an embedded web browser. ShowFactor builds an HTML page
 * from the seller details in DisplayData and the counterparty row fetched for the stored record
 * ID, then gives that page to the browser. Loading the form picks the paper size from DisplayData;
 * that selection change, like toggling the logo checkbox, rebuilds the page. Print, preview, page
 * setup and PDF export act on whatever page the browser holds, whether started from toolbar
 * buttons or from keys caught by the browser's PreviewKeyDown handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.MdiTabStrip;
using EasyAccPlusServer.Properties;
using Database.Maintenance;
using ReceiptPrinting;
using PersianDateUtilities;
using static ValdaLor.Code.Utils;

namespace EasyAccPlusServer.Factor
{
    /// <summary>
    /// فرم پیش نمایش چاپ فاکتور
    /// </summary>
    public class PostPrintFrom : LocalForm
    {
        /// <summary>
        /// Record ID used as the query key; it matches Factors.ID, or Orders.ID when the selected
        /// software is Order.
        /// </summary>
        private int id;

        private ToolStripButton btnPrint;
        private ToolStripButton btnPrintPreview;
        private ToolStripButton btnPageSetup;
        

        private ToolStrip ToolTop;
     
        private WebBrowser webBrowser;
        private IContainer components;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Item index 0 is A5 and index 1 is A4; ShowFactor reads the index to choose fonts and
        /// logo size.
        /// </summary>
        private ToolStripComboBox cmbPaperSize;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// When checked, ShowFactor adds the logo placeholder and the Logo.jpg image around the
        /// header text.
        /// </summary>
        private ToolStripCheckBox chkPrintLogo;

        /// <summary>
        /// سازنده فرم پیش نمایش چاپ فاکتور
        /// </summary>
        /// <param name="id">شماره سند</param>
        public PostPrintFrom(int id)
        {
            // Controls must exist before SetFormFont applies the form font to them.
            InitializeComponent();
            ControlTools.SetFormFont(this);
            this.id = id;
        }

        private void PostPrintFrom_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, which runs ShowFactor and first
            // fills the browser; any other paper size leaves the index unset and the browser empty
            // until the logo checkbox is toggled.
            if (DisplayData.PaperSize == PaperSizeType.A4)
                cmbPaperSize.SelectedIndex = 1;
            else if (DisplayData.PaperSize == PaperSizeType.A5)
                cmbPaperSize.SelectedIndex = 0;

            // Shortcuts are read from the browser control and match the toolbar tooltips: Escape
            // closes, Ctrl+P prints, Ctrl+Q previews and Ctrl+T exports PDF.
            webBrowser.PreviewKeyDown += wbd_PreviewKeyDown;
        }

        void wbd_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            if (e.Control && e.KeyCode == Keys.P)
            {
                webBrowser.ShowPrintDialog();
                return;
            }
            if (e.Control && e.KeyCode == Keys.Q)
            {
                webBrowser.ShowPrintPreviewDialog();
                return;
            }
            // Reuses the PDF button handler, so the shortcut gets the same empty-page check.
            if (e.Control && e.KeyCode == Keys.T)
                btnPdfExport_Click(sender, e);
        }

        #region Printing Methods

        void btnPrint_Click(object sender, System.EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        void btnPrintPreview_Click(object sender, System.EventArgs e)
        {
            webBrowser.ShowPrintPreviewDialog();
        }

        void btnPageSetup_Click(object sender, System.EventArgs e)
        {
            webBrowser.ShowPageSetupDialog();
        }

        void cmbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowFactor();
        }

        void btnPdfExport_Click(object sender, EventArgs e)
        {
            // An empty DocumentText means ShowFactor has not produced a page yet, so there is
            // nothing to export.
            if (webBrowser.DocumentText == "")
            {
                MessageBoxFa.Show("فاکتوری برای تبدیل به فایل پی دی افی وجود ندارد. لطفا ابتدا فاکتوری انتخاب و سپس وارد پنجره فعلی شوید", "", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.ExportPdf(webBrowser);
        }

        void chkPrintLogo_CheckedChanged(object sender, EventArgs e)
        {
            ShowFactor();
        }

        #endregion

        #region Show Factor

        /// <summary>
        /// شکل دهی و نمایش فاکتور
        /// </summary>
        private void ShowFactor()
        {
            // The A4 values are the defaults; index 0 (A5) swaps in fonts 8 and 9 and the A5 logo
            // size.
            string ImageSize = DisplayData.LogoSizeA4;
            Font headerFont = DisplayData.Fonts[3];
            Font footerFont = DisplayData.Fonts[4];

            if (cmbPaperSize.SelectedIndex == 0)
            {
                headerFont = DisplayData.Fonts[8];
                footerFont = DisplayData.Fonts[9];
                ImageSize = DisplayData.LogoSizeA5;
            }

            string headerfactor = "";
            // The name line is always written; address, postal code and phone lines are added only
            // when non-empty, each on a new line.
            headerfactor = headerfactor + Environment.NewLine + "<div>" + DisplayData.NameText + "</div>";
            if (DisplayData.AddressText != "")
            {
                headerfactor = headerfactor + Environment.NewLine + "<div>" + DisplayData.AddressText + "</div>";
            }
            if (DisplayData.PostalCodeText != "")
                headerfactor = headerfactor + Environment.NewLine + "<div>" + DisplayData.PostalCodeText + "</div>";
            if (DisplayData.TelText != "")
                headerfactor = headerfactor + Environment.NewLine + "<div>" + DisplayData.TelText;
                

            string footerfactor = "";
            Utils.OpenConnection();
            // The record ID is appended to the query text; Orders replaces Factors when the
            // selected software is Order.
            string strsql = "SELECT Persons.Name, Persons.Title, Persons.Tel, Persons.Fax, Persons.Mobile, Persons.BankName FROM Factors INNER JOIN Persons ON Factors.PersonID = Persons.ID WHERE Factors.ID = " + id;
            if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
                strsql = "SELECT Persons.Name, Persons.Title, Persons.Tel, Persons.Fax, Persons.Mobile, Persons.BankName FROM Orders INNER JOIN Persons ON Orders.PersonID = Persons.ID WHERE Orders.ID = " + id;

            OleDbDataReader reader = new OleDbCommand(strsql, DatabaseHelper.MainConnection).ExecuteReader();
            // Only the first row is read; with no matching row the counterparty section stays
            // empty.
            if (reader.HasRows)
            {
                reader.Read();
                string person = reader[0].ToString();
                // A non-empty title is put before the name, so Title T and Name N give "T N".
                if (reader[1].ToString() != "")
                    person = reader[1].ToString() + " " + person;
                string telfax = "";
                // Phone and fax are joined by a space when both exist, so 111 and 222 give "111
                // 222"; otherwise whichever one is non-empty is used.
                if (reader[2].ToString() != "" && reader[3].ToString() != "")
                    telfax = reader[2].ToString() + " " + reader[3];
                else if (reader[2].ToString() != "")
                    telfax = reader[2].ToString();
                else if (reader[3].ToString() != "")
                    telfax = reader[3].ToString();

                footerfactor = footerfactor + "<table border=0 cellpadding=0 cellspacing=0 width=100% dir=rtl id=factor5><tr><td align=right>طرف حساب: " + person + "</td>";
                // The mobile, bank and phone/fax cells appear only when their value is non-empty,
                // so the row has one to four cells.
                if (reader["Mobile"].ToString()!="")
                    footerfactor = footerfactor + "<td align=center>تلفن همراه: " + reader["Mobile"] + "</td>";
                if (reader["BankName"].ToString() != "")
                    footerfactor = footerfactor + "<td align=left>بانک: " + reader["BankName"] + "</td>";
                if (telfax != "")
                    footerfactor = footerfactor + "<td align=left>تلفن و فکس: " + telfax;
                
            }
            // Reader and connection are closed before the page is assembled, which pairs this
            // Close with the OpenConnection above.
            reader.Close();
            DatabaseHelper.MainConnection.Close();
            string he = "<div id=logo></div>";
            // ImageSize is inserted as it stands as img attributes; the logo is read from Logo.jpg
            // in the application directory.
            string fo = "<div id='tj'><img " + ImageSize + " src='" + AppState.ProgramSettings.AppDirectory + "\\Logo.jpg'></div>";

            StringBuilder sb = new StringBuilder();
            sb.Append("<html>");
            sb.Append("<div id=factor1>");
            sb.Append("<div>" + ReceiptBuilder.WrapWithFont(headerFont, "فاکتور") + "</div>");
            // The placeholder goes before the header text and the image after it, both only when
            // the checkbox is checked.
            if (chkPrintLogo.Checked)
                sb.Append(he);
            // Digits are localized before the text is wrapped in the footer font.
            sb.Append(ReceiptBuilder.WrapWithFont(footerFont, PersianDateHelper.LocalizeDigitsForDisplay(headerfactor)));
            if (chkPrintLogo.Checked)
                sb.Append(fo);
            sb.Append("</div>");
            sb.Append("<div>" + ReceiptBuilder.WrapWithFont(headerFont, "مشخصات طرف حساب") + "</div><div>");
            sb.Append(ReceiptBuilder.WrapWithFont(footerFont, PersianDateHelper.LocalizeDigitsForDisplay(footerfactor)));
            sb.Append("</div>");
            sb.Append("</html>");
            // Assigning DocumentText replaces the whole page, so each paper size or logo change
            // rebuilds it from scratch.
            webBrowser.DocumentText = sb.ToString();
        }

        #endregion

        #region Component Designer Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check skips disposal when no designer components container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentManager = new System.ComponentModel.ComponentResourceManager(typeof(PostPrintFrom));
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.ToolTop = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.btnPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbPaperSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.chkPrintLogo = new ValdaLor.Controls.ToolStripCheckBox();
            this.ToolTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 25);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(584, 386);
            this.webBrowser.TabIndex = 6;
            // 
            // ToolTop
            // 
            this.ToolTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnPrintPreview,
            this.btnPageSetup,
            this.toolStripSeparator1,
            this.cmbPaperSize,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.chkPrintLogo});
            this.ToolTop.Location = new System.Drawing.Point(0, 0);
            this.ToolTop.Name = "ToolTop";
            this.ToolTop.Size = new System.Drawing.Size(584, 25);
            this.ToolTop.TabIndex = 5;
            this.ToolTop.Text = "toolStrip1";
            // 
            // btnPrint
            // 
            this.btnPrint.Image = Resources.Print_16;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(49, 22);
            this.btnPrint.Text = "چاپ";
            this.btnPrint.ToolTipText = "(Ctrl+P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Image = Resources.PrintPreview_16;
            this.btnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(87, 22);
            this.btnPrintPreview.Text = "پیش نمایش";
            this.btnPrintPreview.ToolTipText = "(Ctrl+Q)";
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPageSetup
            // 
            this.btnPageSetup.Image = Resources.PrintSetup_16;
            this.btnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPageSetup.Name = "btnPageSetup";
            this.btnPageSetup.Size = new System.Drawing.Size(101, 22);
            this.btnPageSetup.Text = "تنظیمات چاپ";
            this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPaperSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPaperSize.Items.AddRange(new object[] {
            "A5",
            "A4"});
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(100, 25);
            this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSize_SelectedIndexChanged);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = Resources.Pdf_16;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(92, 22);
            this.toolStripButton1.Text = "خروجی پی دی اف";
            this.toolStripButton1.ToolTipText = "(Ctrl+T)";
            this.toolStripButton1.Click += new System.EventHandler(this.btnPdfExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // chkPrintLogo
            // 
            this.chkPrintLogo.BackColor = System.Drawing.Color.Transparent;
            this.chkPrintLogo.Checked = false;
            this.chkPrintLogo.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPrintLogo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkPrintLogo.Name = "chkPrintLogo";
            this.chkPrintLogo.Size = new System.Drawing.Size(45, 22);
            this.chkPrintLogo.Text = "لوگو";
            this.chkPrintLogo.CheckedChanged += new System.EventHandler(this.chkPrintLogo_CheckedChanged);
            // 
            // PostPrintFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.ToolTop);
            this.Icon = ((System.Drawing.Icon)(componentManager.GetObject("$this.Icon")));
            this.Name = "PostPrintFrom";
            this.Text = "پیش نمایش چاپ فاکتور";
            this.Load += new System.EventHandler(this.PostPrintFrom_Load);
            this.ToolTop.ResumeLayout(false);
            this.ToolTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
