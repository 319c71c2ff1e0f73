using System.Drawing;
using System.Windows.Forms;
using EasyAccPlusServer.Properties;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAccPlusServer.Storehouse
{
	partial class SendPrintFrom : LocalForm
	{
		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.ToolStripButton toolStripButtonPrintPreview;

		private global::System.Windows.Forms.WebBrowser webBrowser1;

		private global::System.Windows.Forms.ToolStripButton toolStripButtonPrint;

		private global::System.Windows.Forms.ToolStripButton toolStripButtonPageSetup;

		private global::System.Windows.Forms.ToolStrip toolStrip1;

		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

		private global::System.Windows.Forms.ToolStripComboBox toolStripComboBoxPrinterType;

		private global::System.Windows.Forms.ToolStripButton toolStripButtonPdf;

		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		private global::ValdaLor.Controls.ToolStripCheckBox toolStripCheckBoxHeader;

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
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(SendPrintFrom));
			webBrowser1 = new global::System.Windows.Forms.WebBrowser();
			toolStrip1 = new global::System.Windows.Forms.ToolStrip();
			toolStripButtonPrint = new global::System.Windows.Forms.ToolStripButton();
			toolStripButtonPrintPreview = new global::System.Windows.Forms.ToolStripButton();
			toolStripButtonPageSetup = new global::System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			toolStripComboBoxPrinterType = new global::System.Windows.Forms.ToolStripComboBox();
			toolStripButtonPdf = new global::System.Windows.Forms.ToolStripButton();
			toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
			toolStripCheckBoxHeader = new global::ValdaLor.Controls.ToolStripCheckBox();
			toolStrip1.SuspendLayout();
			SuspendLayout();
			webBrowser1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			webBrowser1.Location = new global::System.Drawing.Point(0, 25);
			webBrowser1.MinimumSize = new global::System.Drawing.Size(20, 20);
			webBrowser1.Name = StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572898161);
			webBrowser1.Size = new global::System.Drawing.Size(584, 386);
			webBrowser1.TabIndex = 6;
			toolStrip1.Font = new global::System.Drawing.Font(StringTable2.StringTable.Lookup2(889421835 ^ 889422691), 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[8]
			{
				toolStripButtonPrint,
				toolStripButtonPrintPreview,
				toolStripButtonPageSetup,
				toolStripSeparator1,
				toolStripComboBoxPrinterType,
				toolStripButtonPdf,
				toolStripSeparator2,
				toolStripCheckBoxHeader
			});
			toolStrip1.Location = new global::System.Drawing.Point(0, 0);
			toolStrip1.Name = StringTable2.StringTable.Lookup2(548073628 ^ 548034904);
			toolStrip1.Size = new global::System.Drawing.Size(584, 25);
			toolStrip1.TabIndex = 5;
			toolStrip1.Text = StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59482239);
			toolStripButtonPrint.Image = (global::System.Drawing.Image)EasyAccPlusServer.Properties.Resources.Print_16;
			toolStripButtonPrint.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			toolStripButtonPrint.Name = StringTable2.StringTable.Lookup2(9031849 ^ 8463675);
			toolStripButtonPrint.Size = new global::System.Drawing.Size(49, 22);
			toolStripButtonPrint.Text = StringTable2.StringTable.Lookup2(-729601527 ^ -729038475);
			toolStripButtonPrint.ToolTipText = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012876785);
			toolStripButtonPrint.Click += new global::System.EventHandler(toolStripButtonPrint_Click);
			toolStripButtonPrintPreview.Image = (global::System.Drawing.Image)EasyAccPlusServer.Properties.Resources.PrintPreview_16;
			toolStripButtonPrintPreview.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			toolStripButtonPrintPreview.Name = StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 796943513);
			toolStripButtonPrintPreview.Size = new global::System.Drawing.Size(87, 22);
			toolStripButtonPrintPreview.Text = StringTable2.StringTable.Lookup2(1243677558 ^ 1244263970);
			toolStripButtonPrintPreview.ToolTipText = StringTable2.StringTable.Lookup2(348852848 ^ 348383002);
			toolStripButtonPrintPreview.Click += new global::System.EventHandler(toolStripButtonPrintPreview_Click);
			toolStripButtonPageSetup.Image = (global::System.Drawing.Image)EasyAccPlusServer.Properties.Resources.PrintSetup_16;
			toolStripButtonPageSetup.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			toolStripButtonPageSetup.Name = StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -189945646);
			toolStripButtonPageSetup.Size = new global::System.Drawing.Size(101, 22);
			toolStripButtonPageSetup.Text = StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2081422602);
			toolStripButtonPageSetup.Click += new global::System.EventHandler(toolStripButtonPageSetup_Click);
			toolStripSeparator1.Name = StringTable2.StringTable.Lookup2(-764666117 ^ -765179643);
			toolStripSeparator1.Size = new global::System.Drawing.Size(6, 25);
			toolStripComboBoxPrinterType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			toolStripComboBoxPrinterType.FlatStyle = global::System.Windows.Forms.FlatStyle.Standard;
			toolStripComboBoxPrinterType.Font = new global::System.Drawing.Font(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489958079), 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			toolStripComboBoxPrinterType.Items.AddRange(new object[2]
			{
				StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372548520),
				StringTable2.StringTable.Lookup2(-(-994077217) ^ 994069719)
			});
			toolStripComboBoxPrinterType.Name = StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332136225);
			toolStripComboBoxPrinterType.Size = new global::System.Drawing.Size(100, 25);
			toolStripComboBoxPrinterType.SelectedIndexChanged += new global::System.EventHandler(toolStripComboBoxPrinterType_SelectedIndexChanged);
			toolStripButtonPdf.Image = (global::System.Drawing.Image)EasyAccPlusServer.Properties.Resources.Pdf_16;
			toolStripButtonPdf.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			toolStripButtonPdf.Name = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909949439);
			toolStripButtonPdf.Size = new global::System.Drawing.Size(92, 22);
			toolStripButtonPdf.Text = StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1711144126);
			toolStripButtonPdf.ToolTipText = StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1732150545);
			toolStripButtonPdf.Click += new global::System.EventHandler(toolStripButtonPdf_Click);
			toolStripSeparator2.Name = StringTable2.StringTable.Lookup2(-1255741211 ^ -1255271189);
			toolStripSeparator2.Size = new global::System.Drawing.Size(6, 25);
			toolStripCheckBoxHeader.BackColor = global::System.Drawing.Color.Transparent;
			toolStripCheckBoxHeader.Checked = false;
			toolStripCheckBoxHeader.CheckState = global::System.Windows.Forms.CheckState.Unchecked;
			toolStripCheckBoxHeader.Font = new global::System.Drawing.Font(StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622263984), 9f);
			toolStripCheckBoxHeader.Name = StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6585583);
			toolStripCheckBoxHeader.Size = new global::System.Drawing.Size(45, 22);
			toolStripCheckBoxHeader.Text = StringTable2.StringTable.Lookup2(1655295272 ^ 1655400066);
			toolStripCheckBoxHeader.CheckedChanged += new global::System.EventHandler(toolStripCheckBoxHeader_CheckedChanged);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new global::System.Drawing.Size(584, 411);
			Controls.Add(webBrowser1);
			Controls.Add(toolStrip1);
			Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455802199));
			Name = StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149317225);
			base.Text = StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -189966818);
			base.Load += new global::System.EventHandler(SendPrintFrom_Load);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
