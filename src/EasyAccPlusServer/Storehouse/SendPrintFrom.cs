/*
 * Shows a printable view of one record selected by the id passed to the constructor, rendered in
 * an embedded browser. Load picks the paper-size option, and that selection change triggers
 * ShowDocument, which reads the record from the database and builds the page as a string. The same
 * builder reruns whenever the paper option or the header checkbox changes. The toolbar buttons and
 * keyboard shortcuts then hand the rendered page to the browser's print, preview and page-setup
 * dialogs or to the PDF export.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using EasyAccPlusServer.Properties;
using PersianDateUtilities;
using ReceiptPrinting;

namespace EasyAccPlusServer.Storehouse
{
	public partial class SendPrintFrom : LocalForm
	{
		/// <summary>
		/// Row id substituted into the query in ShowDocument; it is set in the constructor, before
		/// Load can trigger the first render.
		/// </summary>
		private int sendId;

		public SendPrintFrom(int id)
		{
			InitializeComponent();
			ControlTools.SetFormFont(this);
			sendId = id;
		}

		/// <summary>
		/// Setting SelectedIndex here fires SelectedIndexChanged, which performs the first render.
		/// If the paper size is neither A5 nor A4, no index is set and the page stays empty until
		/// the user picks an option.
		/// </summary>
		private void SendPrintFrom_Load(object sender, EventArgs e)
		{
			if (Utils.DisplayData.PaperSize == PaperSizeType.A5)
			{
				toolStripComboBoxPrinterType.SelectedIndex = 1;
			}
			else if (Utils.DisplayData.PaperSize == PaperSizeType.A4)
			{
				toolStripComboBoxPrinterType.SelectedIndex = 0;
			}
			// Shortcuts are attached to the browser, so they work while it has focus.
			webBrowser1.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrowser1_PreviewKeyDown);
		}

		private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
			else if (e.Control && e.KeyCode == Keys.P)
			{
				webBrowser1.ShowPrintDialog();
			}
			else if (e.Control && e.KeyCode == Keys.Q)
			{
				webBrowser1.ShowPrintPreviewDialog();
			}
			else if (e.Control && e.KeyCode == Keys.T)
			{
				// Ctrl+T reuses the PDF button handler, including its empty-document check.
				toolStripButtonPdf_Click(sender, e);
			}
		}

		private void toolStripButtonPrint_Click(object sender, EventArgs e)
		{
			webBrowser1.ShowPrintDialog();
		}

		private void toolStripButtonPrintPreview_Click(object sender, EventArgs e)
		{
			webBrowser1.ShowPrintPreviewDialog();
		}

		private void toolStripButtonPageSetup_Click(object sender, EventArgs e)
		{
			webBrowser1.ShowPageSetupDialog();
		}

		private void toolStripComboBoxPrinterType_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowDocument();
		}

		private void toolStripButtonPdf_Click(object sender, EventArgs e)
		{
			// An empty DocumentText means nothing has been rendered yet, for example when Load set
			// no paper option.
			if (webBrowser1.DocumentText == "")
			{
				ValdaLor.Controls.MessageBoxFa.Show(StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149319487), StringTable2.StringTable.Lookup2(1585647607 ^ 1585677995), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
			}
			else
			{
				Utils.ExportPdf(webBrowser1);
			}
		}

		/// <summary>
		/// Rebuilds the whole page from current settings and a fresh database read. The combo index
		/// decides the layout: index 1 uses Fonts[8] and Fonts[9] with the A5 logo size; anything
		/// else, including -1, keeps Fonts[3] and Fonts[4] with the A4 logo size.
		/// </summary>
		private void ShowDocument()
		{
			string text = Utils.DisplayData.LogoSizeA4;
			Font font = Utils.DisplayData.Fonts[3];
			Font font2 = Utils.DisplayData.Fonts[4];
			if (toolStripComboBoxPrinterType.SelectedIndex == 1)
			{
				font = Utils.DisplayData.Fonts[8];
				font2 = Utils.DisplayData.Fonts[9];
				text = Utils.DisplayData.LogoSizeA5;
			}
			// Header text always has the name; address, postal code and phone are appended only
			// when non-empty, each with its own surrounding literals.
			string text2 = "";
			text2 = text2 + StringTable2.StringTable.Lookup2(712108258 ^ 712580698) + Utils.DisplayData.NameText + StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97107258);
			if (Utils.DisplayData.AddressText != "")
			{
				text2 = text2 + StringTable2.StringTable.Lookup2(~-634742482 ^ 635277335) + Utils.DisplayData.AddressText + StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186166483);
			}
			if (Utils.DisplayData.PostalCodeText != "")
			{
				text2 = text2 + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643875274) + Utils.DisplayData.PostalCodeText + StringTable2.StringTable.Lookup2(742088190 ^ 742123696);
			}
			if (Utils.DisplayData.TelText != "")
			{
				text2 = text2 + StringTable2.StringTable.Lookup2(387309567 << 6 ^ -981530324) + Utils.DisplayData.TelText;
			}
			string text3 = "";
			// The query text is the looked-up string with sendId appended directly.
			Utils.OpenConnection();
			global::System.Data.OleDb.OleDbCommand oleDbCommand = new global::System.Data.OleDb.OleDbCommand(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1134272556) + sendId, DatabaseHelper.MainConnection);
			global::System.Data.OleDb.OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			// Only the first row is used; with no rows text3 stays empty and the body section is
			// still emitted.
			if (oleDbDataReader.HasRows)
			{
				oleDbDataReader.Read();
				string text4 = oleDbDataReader[StringTable2.StringTable.Lookup2(-1170450040 ^ -1170304156)].ToString();
				// When this column is non-empty, its value is put in front of text4 with a
				// separator literal.
				if (oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156466391)].ToString() != "")
				{
					text4 = oleDbDataReader[StringTable2.StringTable.Lookup2(1585647607 ^ 1585515173)].ToString() + StringTable2.StringTable.Lookup2(-575178223 ^ -575188405) + text4;
				}
				string text5 = "";
				// text5 joins two columns only when both are non-empty; otherwise it falls back to
				// the first non-empty of two other columns, or stays empty.
				if (oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926816675)].ToString() != "" && oleDbDataReader[StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086869145)].ToString() != "")
				{
					text5 = oleDbDataReader[StringTable2.StringTable.Lookup2(-1834888706 ^ -1834524870)].ToString() + StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844929142) + oleDbDataReader[StringTable2.StringTable.Lookup2(~1736524703 ^ -1736656572)].ToString();
				}
				else if (oleDbDataReader[StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585305391)].ToString() != "")
				{
					text5 = oleDbDataReader[StringTable2.StringTable.Lookup2(387941899 ^ 387516623)].ToString();
				}
				else if (oleDbDataReader[StringTable2.StringTable.Lookup2(1334450061 ^ 1334317737)].ToString() != "")
				{
					text5 = oleDbDataReader[StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982123804)].ToString();
				}
				text3 = text3 + StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148550399) + text4 + StringTable2.StringTable.Lookup2(-1834888706 ^ -1834916688);
				if (oleDbDataReader[StringTable2.StringTable.Lookup2(244919069 ^ 245343255)].ToString() != "")
				{
					text3 = text3 + StringTable2.StringTable.Lookup2(1334450061 ^ 1333977419) + oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491880574)].ToString() + StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59489525);
				}
				if (oleDbDataReader[StringTable2.StringTable.Lookup2(930200866 ^ 930558544)].ToString() != "")
				{
					text3 = text3 + StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 14984213) + oleDbDataReader[StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487685732)].ToString() + StringTable2.StringTable.Lookup2(~595789524 ^ -595833755);
				}
				if (text5 != "")
				{
					text3 = text3 + StringTable2.StringTable.Lookup2(1655295272 ^ 1654733764) + text5;
				}
			}
			// Reader and connection are closed before the page is built, so each render opens and
			// closes its own connection.
			oleDbDataReader.Close();
			DatabaseHelper.MainConnection.Close();
			string text6 = StringTable2.StringTable.Lookup2(-607325066 ^ -607908480);
			// text7 combines the selected logo size and the application directory, so the A4/A5
			// choice also affects the header markup.
			string text7 = StringTable2.StringTable.Lookup2(-1457249936 ^ -1456677890) + text + StringTable2.StringTable.Lookup2(-1334629016 ^ -1334600968) + AppState.ProgramSettings.AppDirectory + StringTable2.StringTable.Lookup2(-1170450040 ^ -1170955426);
			global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
			stringBuilder.Append(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31661103));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645878169));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774204588) + ReceiptBuilder.WrapWithFont(font, StringTable2.StringTable.Lookup2(-664621423 ^ -664120057)) + StringTable2.StringTable.Lookup2(~595789524 ^ -596376957));
			// text6 and text7 wrap the header block only when the header checkbox is checked;
			// unchecked, the header text is still written, just without that wrapper.
			if (toolStripCheckBoxHeader.Checked)
			{
				stringBuilder.Append(text6);
			}
			// Header and body text go through LocalizeDigitsForDisplay before font wrapping, so
			// digits in names, phones and field values are converted too.
			stringBuilder.Append(ReceiptBuilder.WrapWithFont(font2, PersianDateHelper.LocalizeDigitsForDisplay(text2)));
			if (toolStripCheckBoxHeader.Checked)
			{
				stringBuilder.Append(text7);
			}
			stringBuilder.Append(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148547577));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(1146942448 ^ 1146357992) + ReceiptBuilder.WrapWithFont(font, StringTable2.StringTable.Lookup2(-1366920404 ^ -1366390584)) + StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725735074));
			stringBuilder.Append(ReceiptBuilder.WrapWithFont(font2, PersianDateHelper.LocalizeDigitsForDisplay(text3)));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -58978895));
			stringBuilder.Append(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080873604));
			// Assigning DocumentText makes the browser load the new page, replacing the previous
			// render.
			webBrowser1.DocumentText = stringBuilder.ToString();
		}

		/// <summary>
		/// Toggling the header rebuilds the page, which also re-queries the database.
		/// </summary>
		private void toolStripCheckBoxHeader_CheckedChanged(object sender, EventArgs e)
		{
			ShowDocument();
		}
	}
}
