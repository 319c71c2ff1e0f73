namespace EasyAccPlusServer.Report
{
    partial class DocPrintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocPrintForm));
            this.btnPrintSetup = new System.Windows.Forms.ToolStripButton();
            this.btnPrintView = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbFormType = new System.Windows.Forms.ToolStripComboBox();
            this.btnPDF = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.wbDocPrint = new System.Windows.Forms.WebBrowser();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrintSetup
            // 
            this.btnPrintSetup.Image = global::EasyAccPlusServer.Properties.Resources.PrintSetup_16;
            this.btnPrintSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintSetup.Name = "btnPrintSetup";
            this.btnPrintSetup.Size = new System.Drawing.Size(101, 22);
            this.btnPrintSetup.Text = "تنظیم صفحه";
            this.btnPrintSetup.Click += new System.EventHandler(this.btnPrintSetup_Click);
            // 
            // btnPrintView
            // 
            this.btnPrintView.Image = global::EasyAccPlusServer.Properties.Resources.PrintPreview_16;
            this.btnPrintView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintView.Name = "btnPrintView";
            this.btnPrintView.Size = new System.Drawing.Size(87, 22);
            this.btnPrintView.Text = "پیش نمایش";
            this.btnPrintView.ToolTipText = "پیش نمایش";
            this.btnPrintView.Click += new System.EventHandler(this.btnPrintView_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::EasyAccPlusServer.Properties.Resources.Print_16;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(49, 22);
            this.btnPrint.Text = "چاپ";
            this.btnPrint.ToolTipText = "چاپ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnPrintView,
            this.btnPrintSetup,
            this.toolStripSeparator1,
            this.cmbFormType,
            this.btnPDF});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(619, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cmbFormType
            // 
            this.cmbFormType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbFormType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFormType.Items.AddRange(new object[] {
            "A4",
            "A5"});
            this.cmbFormType.Name = "cmbFormType";
            this.cmbFormType.Size = new System.Drawing.Size(75, 25);
            // 
            // btnPDF
            // 
            this.btnPDF.Image = global::EasyAccPlusServer.Properties.Resources.Pdf_16;
            this.btnPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(92, 22);
            this.btnPDF.Text = "PDF";
            this.btnPDF.ToolTipText = "PDF";
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "Report";
            this.saveFileDialog1.Filter = "Excel Files|*.xls";
            // 
            // wbDocPrint
            // 
            this.wbDocPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbDocPrint.Location = new System.Drawing.Point(0, 25);
            this.wbDocPrint.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbDocPrint.Name = "wbDocPrint";
            this.wbDocPrint.Size = new System.Drawing.Size(619, 386);
            this.wbDocPrint.TabIndex = 11;
            // 
            // DocPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 411);
            this.Controls.Add(this.wbDocPrint);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DocPrintForm";
            this.Text = "چاپ سند";
            this.Load += new System.EventHandler(this.frmDocPrint_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripButton btnPrintSetup;
        private System.Windows.Forms.ToolStripButton btnPrintView;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cmbFormType;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.WebBrowser wbDocPrint;
        private System.Windows.Forms.ToolStripButton btnPDF;
    }
}
