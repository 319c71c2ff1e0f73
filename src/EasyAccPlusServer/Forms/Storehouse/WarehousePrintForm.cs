/*
 * Renders a warehouse document (entry, exit or return) as an HTML receipt in an embedded browser,
 * so it can be previewed, printed or exported to PDF. The constructor picks the document kind,
 * which sets the table prefix and title. Choosing a paper size in the combo box calls
 * DocPrintShow, which resets the lists through GetTitles, reads the line items and the header from
 * the database, and hands everything to ReceiptFormatter. OpenType 1 gives the full-page layout
 * and OpenType 2 the narrow one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using AccountingRules;
using Database.Maintenance;
using PersianDateUtilities;
using ReceiptPrinting;
using ReceiptPrinting2;

namespace EasyAccPlusServer.Storehouse
{
    /// <summary>
    /// Keeps the rendering inputs in fields shared by GetTitles and DocPrintShow: column headers,
    /// header labels (Pallet), header values (PrintData) and row cells (DataInfo).
    /// </summary>
    public class WarehousePrintForm : LocalForm
    {
        List<String> ColumnName = null;
        List<String[]> DataInfo = null;
        List<String> Pallet = null;
        List<String> PrintData = null;
        int mainId = 0;
        int OpenType = 0;
        DocTypes mType = DocTypes.Enter;
        /// <summary>
        /// Prefix used to build table and column names in both queries. For Enter these become
        /// table Entergoods, column EnterID, and so on.
        /// </summary>
        string tableRK = "t_RK";
        string ID_Name = "";

        private IContainer components = null;
        private ToolStripButton tools_iPrint;
        private ToolStripButton tools_print;
        private ToolStripButton tools_printset;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox tools_chph;
        private WebBrowser WebBrowser1;
        private ToolStripButton tools_pdf;

        /// <summary>
        /// id is the document key matched against the prefixed ID column. type selects the layout
        /// (1 or 2). fm selects the document kind.
        /// </summary>
        public WarehousePrintForm(int id, int type, DocTypes fm)
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);

            mainId = id;
            OpenType = type;
            mType = fm;

            if (type == 2)
            {
                // Narrows the form to 36/75 of its width for the narrow receipt. A width of 750
                // becomes 360, using integer division.
                this.Size = new Size(this.Size.Width*36/75,this.Size.Height);
                tools_chph.Visible = false;
                tools_pdf.Text = "打印";
            }

            switch (mType)
            {
                case DocTypes.Enter:
                    this.Text = "چاپ رسید ورود به انبار";
                    tableRK = "Enter";
                    ID_Name = "رسید ورود به انبار";
                    break;
                case DocTypes.Exit:
                    this.Text = "چاپ حواله خروج از انبار";
                    tableRK = "Exit";
                    ID_Name = "حواله خروج از انبار";
                    break;
                case DocTypes.InBack:
                    this.Text = "چاپ برگشت به انبار";
                    tableRK = "InBack";
                    ID_Name = "برگشت به انبار";
                    break;
                case DocTypes.OutBack:
                    this.Text = "چاپ برگشت از انبار";
                    tableRK = "OutBack";
                    ID_Name = "برگشت از انبار";
                    break;
                // For an unlisted kind, tableRK stays "t_RK" and ID_Name stays empty.
                default:
                    return;
            }
        }

        private void WarehousePrintForm_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, which calls DocPrintShow. This is
            // the only path that first renders the document. If the configured paper size is
            // neither A5 nor A4, nothing is shown until the user picks a size. This also runs for
            // OpenType 2, where the combo is hidden.
            if (Utils.DisplayData.PaperSize == PaperSizeType.A5)
            {
                tools_chph.SelectedIndex = 1;
            }
            else if (Utils.DisplayData.PaperSize == PaperSizeType.A4)
            {
                tools_chph.SelectedIndex = 0;
            }

            WebBrowser1.PreviewKeyDown += WebBrowser1_PreviewKeyDown;
        }

        /// <summary>
        /// Keyboard shortcuts while the browser has focus: Esc closes the form, Ctrl+P prints,
        /// Ctrl+Q previews and Ctrl+T exports to PDF.
        /// </summary>
        private void WebBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.Control && e.KeyCode == Keys.P)
            {
                WebBrowser1.ShowPrintDialog(); 
            }
            else if (e.Control && e.KeyCode == Keys.Q)
            {
                WebBrowser1.ShowPrintPreviewDialog(); 
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                tools_pdf_Click(sender, e);
            } 
        }

        private void DocPrintShow()
        {
            // Index 0 is "A5" and index 1 is "A4". Only index 1 clears the A5 flag, and only the
            // full layout uses that flag.
            bool isA5 = true;
            if (tools_chph.SelectedIndex == 1)
            {
                isA5 = false;
            }

            // Must run first. It replaces all four lists, so re-rendering after a paper change
            // does not append rows or header values to the previous output.
            GetTitles();

            List<ReportRow> DocumentList = new List<ReportRow>();

            Utils.OpenConnection();
            // Reads the document's line items in ID order, joined to Products for model and unit.
            // TSDJ, CKMC, HL and BJ are selected as empty literals, so BuildFullLabel always
            // receives empty strings for them.
            OleDbDataReader dr = new OleDbCommand("SELECT A.ProductID AS CPDM, A.Quantity AS SL, B.ItemModel AS GGXH, B.Unit AS JLDW, A.ProductName AS CPMC, '' AS TSDJ, '' AS CKMC, '' AS HL, '' AS BJ FROM " + tableRK + "goods AS A LEFT JOIN Products AS B ON A.ProductID = B.ProductId WHERE A." + tableRK + "ID=" + mainId + " ORDER BY A.ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                ReportRow d = new ReportRow();
                d.ItemCode = dr["CPDM"].ToString();
                d.Quantity = dr["SL"].ToString();
                d.Specification = dr["GGXH"].ToString();
                // The Warehouse field receives the product's Unit column. It is shown in the unit
                // column and used for the single-unit check below.
                d.Warehouse = dr["JLDW"].ToString();
                string CPMC = dr["CPMC"].ToString();
                string TSDJ = dr["TSDJ"].ToString();
                string CKMC = dr["CKMC"].ToString();
                string HL = dr["HL"].ToString().Trim();
                string BJ = dr["BJ"].ToString().Trim();
                d.ProductName = SoftwareChecks.BuildFullLabel(CPMC, TSDJ, CKMC, HL, BJ); 
                DocumentList.Add(d);
            }
            dr.Close();

            // Reads the header row (number, date, person and the person's phone, mobile and
            // address) for the same document id.
            dr = new OleDbCommand("SELECT A.PersonName AS JE, '' AS CKMCALL, B.Tel AS SJBH, B.Mobile AS FBRQ, B.Address AS ZDR, A." + tableRK + "Number AS " + tableRK + "BH, A." + tableRK + "Date AS " + tableRK + "RQ, A.PersonName AS " + tableRK + "KHMC FROM [" + tableRK + "] AS A LEFT JOIN Persons AS B ON A.PersonID = B.ID WHERE A." + tableRK + "ID=" + mainId, DatabaseHelper.MainConnection).ExecuteReader();
            // The result of Read is not checked. The column reads below assume the header row
            // exists.
            dr.Read();
            string titleName = dr["JE"].ToString();
            // CKMCALL is selected as an empty literal, so titleName stays the person name.
            if (dr["CKMCALL"].ToString() != "")
            {
                titleName = dr["CKMCALL"].ToString() + ">" + titleName;
            }

            //打印内容
            string AmountMoneyInChinese = "";
            if(OpenType == 1)
            {
                AmountMoneyInChinese = ReceiptBuilder.FormatAddress(titleName, dr["SJBH"].ToString(), dr["FBRQ"].ToString(), dr["ZDR"].ToString(), PrintTypes.A5);
            }
            else if (OpenType == 2)
            {
                AmountMoneyInChinese = ReceiptBuilder.FormatAddress(titleName, dr["SJBH"].ToString(), dr["FBRQ"].ToString(), dr["ZDR"].ToString(), PrintTypes.Thermal);
            }

            // PrintData is filled in the same order as Pallet: number, Persian-formatted date,
            // formatted contact block, person name, and later the quantity total.
            PrintData.Add(dr[tableRK + "BH"].ToString());
            PrintData.Add(PersianDateHelper.FormatDateForDisplay(DateTime.Parse(dr[tableRK + "RQ"].ToString())));//单据日期
            PrintData.Add(AmountMoneyInChinese);
            PrintData.Add(dr[tableRK + "KHMC"].ToString());

            //构造显示数据
            double count = 0;
            // The quantity total is printed only when every row has the same unit. With units kg
            // and kg and quantities 2 and 3, the total is 5. With kg and box, the total becomes 0.
            bool allOneWare = true;
            bool isFirstTime = true;
            String wName = "";

            for (int i = 0; i < DocumentList.Count; i++)
            {
                string[] allData = new string[this.ColumnName.Count];
                allData[0] = (i + 1) + ""; 
                allData[1] = DocumentList[i].ItemCode + "";
                allData[2] = DocumentList[i].ProductName + "";
                allData[3] = DocumentList[i].Specification + "";
                allData[4] = DocumentList[i].Warehouse + "";
                // Quantity is parsed with double.Parse, so an empty or non-numeric value throws.
                allData[5] = Utils.ToNumberString(double.Parse(DocumentList[i].Quantity), false);
                count += double.Parse(DocumentList[i].Quantity);
                if (isFirstTime)
                {
                    wName = DocumentList[i].Warehouse + "";
                    isFirstTime = false;
                }
                if (wName != DocumentList[i].Warehouse + "")
                {
                    allOneWare = false;
                }

                int j = 0;
                // Copies the cells one to one, because j always equals col.
                string[] newData = new string[this.ColumnName.Count];
                for (int col = 0; col < this.ColumnName.Count; col++)
                {
                    newData[j] = allData[col];
                    j++;
                }

                DataInfo.Add(newData);
            }

            if (!allOneWare)
            {
                count = 0;
            }

            PrintData.Add(Utils.ToNumberString(count, false));//小计插入

            dr.Close();
            // Closes the shared main connection opened by Utils.OpenConnection.
            DatabaseHelper.MainConnection.Close();

            // Only OpenType 1 and 2 produce output. Any other value leaves DocumentText unchanged.
            if (OpenType == 1)
            {
                WebBrowser1.DocumentText = ReceiptFormatter.BuildFullReceipt(ID_Name, ColumnName, DataInfo,
                    isA5, Pallet, PrintData);
            }
            else if (OpenType == 2)
            {
                WebBrowser1.DocumentText = ReceiptFormatter.BuildNarrowReceipt(ID_Name, ColumnName, DataInfo,
                    Pallet, PrintData);
            }
        }

        private void GetTitles()
        {
            ColumnName = new List<String>();
            Pallet = new List<string>();
            PrintData = new List<String>();
            DataInfo = new List<String[]>();

            // The full layout gets six column headers and five header labels, which pair in order
            // with the five PrintData values.
            if (OpenType == 1)
            {
                ColumnName.Add("ردیف");
                ColumnName.Add("کد کالا");
                ColumnName.Add("نام کالا");
                ColumnName.Add("مشخصات");
                ColumnName.Add("واحد");
                ColumnName.Add("تعداد");

                Pallet.Add("شماره");
                Pallet.Add("تاریخ");

                // Enter and OutBack show the supplier label. All other kinds show the customer
                // label.
                if (mType == DocTypes.Enter || mType == DocTypes.OutBack)
                {
                    Pallet.Add("تامین کننده");
                }
                else
                {
                    Pallet.Add("مشتری");
                }
                Pallet.Add("طرف حساب");
                Pallet.Add("جمع تعداد");
            }
            else if (OpenType == 2)
            {
                ColumnName.Add("___");
                ColumnName.Add("商 品 编 码");
                ColumnName.Add("商      品");
                ColumnName.Add("规 格 型 号");
                ColumnName.Add("_单_位_");
                ColumnName.Add("_数_量_");

                // In the narrow layout, four of the Pallet entries are numeric strings rather than
                // labels. They are passed through unchanged to BuildNarrowReceipt.
                Pallet.Add("95");
                Pallet.Add("143");

                if (mType == DocTypes.Enter || mType == DocTypes.OutBack)
                {
                    Pallet.Add("进 货 方:");
                }
                else
                {
                    Pallet.Add("客 户:");
                }
                Pallet.Add("104");
                Pallet.Add("118");
            }
        }

        private void tools_print_Click(object sender, EventArgs e)
        {
            WebBrowser1.ShowPrintDialog();
        }

        private void tools_iPrint_Click(object sender, EventArgs e)
        {
            WebBrowser1.ShowPrintPreviewDialog(); 
        }

        private void tools_printset_Click(object sender, EventArgs e)
        {
            WebBrowser1.ShowPageSetupDialog();
        }

        private void tools_chph_SelectedIndexChanged(object sender, EventArgs e)
        {
            DocPrintShow();
        }

        /// <summary>
        /// Also reached through Ctrl+T. Export is refused until DocPrintShow has set some document
        /// text.
        /// </summary>
        private void tools_pdf_Click(object sender, EventArgs e)
        {
            if (WebBrowser1.DocumentText == "")
            {
                MessageBoxFa.Show("请先加载数据再生成PDF！", "提示信息", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            Utils.ExportPdf(WebBrowser1);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WarehousePrintForm));
            this.tools_iPrint = new ToolStripButton();
            this.tools_print = new ToolStripButton();
            this.tools_printset = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tools_chph = new ToolStripComboBox();
            this.tools_pdf = new ToolStripButton();
            this.WebBrowser1 = new WebBrowser();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tools_iPrint
            // 
            this.tools_iPrint.Image = EasyAccPlusServer.Properties.Resources.PrintPreview_16;
            this.tools_iPrint.ImageTransparentColor = Color.Magenta;
            this.tools_iPrint.Name = "tools_iPrint";
            this.tools_iPrint.Size = new Size(87, 22);
            this.tools_iPrint.Text = "پیش نمایش";
            this.tools_iPrint.ToolTipText = "打印预览(Ctrl+Q)";
            this.tools_iPrint.Click += new EventHandler(this.tools_iPrint_Click);
            // 
            // tools_print
            // 
            this.tools_print.Image = EasyAccPlusServer.Properties.Resources.Print_16;
            this.tools_print.ImageTransparentColor = Color.Magenta;
            this.tools_print.Name = "tools_print";
            this.tools_print.Size = new Size(49, 22);
            this.tools_print.Text = "چاپ";
            this.tools_print.ToolTipText = "打印(Ctrl+P)";
            this.tools_print.Click += new EventHandler(this.tools_print_Click);
            // 
            // tools_printset
            // 
            this.tools_printset.Image = EasyAccPlusServer.Properties.Resources.PrintSetup_16;
            this.tools_printset.ImageTransparentColor = Color.Magenta;
            this.tools_printset.Name = "tools_printset";
            this.tools_printset.Size = new Size(101, 22);
            this.tools_printset.Text = "تنظیمات صفحه";
            this.tools_printset.Click += new EventHandler(this.tools_printset_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tools_print,
            this.tools_iPrint,
            this.tools_printset,
            this.toolStripSeparator1,
            this.tools_chph,
            this.tools_pdf});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(734, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tools_chph
            // 
            this.tools_chph.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tools_chph.FlatStyle = FlatStyle.Standard;
            this.tools_chph.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tools_chph.Items.AddRange(new object[] {
            "A5",
            "A4"});
            this.tools_chph.Name = "tools_chph";
            this.tools_chph.Size = new Size(100, 25);
            this.tools_chph.SelectedIndexChanged += new EventHandler(this.tools_chph_SelectedIndexChanged);
            // 
            // tools_pdf
            // 
            this.tools_pdf.Image = EasyAccPlusServer.Properties.Resources.Pdf_16;
            this.tools_pdf.ImageTransparentColor = Color.Magenta;
            this.tools_pdf.Name = "tools_pdf";
            this.tools_pdf.Size = new Size(92, 22);
            this.tools_pdf.Text = "خروجی PDF";
            this.tools_pdf.ToolTipText = "生成PDF(Ctrl+T)";
            this.tools_pdf.Click += new EventHandler(this.tools_pdf_Click);
            // 
            // WebBrowser1
            // 
            this.WebBrowser1.Dock = DockStyle.Fill;
            this.WebBrowser1.Location = new Point(0, 25);
            this.WebBrowser1.MinimumSize = new Size(20, 20);
            this.WebBrowser1.Name = "WebBrowser1";
            this.WebBrowser1.Size = new Size(734, 387);
            this.WebBrowser1.TabIndex = 10;
            // 
            // WarehousePrintForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 412);
            this.Controls.Add(this.WebBrowser1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WarehousePrintForm";
            this.Text = "单据预览";
            this.Load += new EventHandler(this.WarehousePrintForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One line item from the first query. Every field is kept as the reader's string form.
        /// Quantity is parsed only when the table is built.
        /// </summary>
        private struct ReportRow
        {
            public string ItemCode;
            public string ProductName;
            public string Quantity;
            public string Specification;
            public string Warehouse;
        }
    }
}
