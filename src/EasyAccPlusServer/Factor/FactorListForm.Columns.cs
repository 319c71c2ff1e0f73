using Database.Maintenance;
using EasyAccPlusServer;
using EasyAccPlusServer.Financial;
using EasyAccPlusServer.Properties;
using EasyAccPlusServer.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EasyAccPlusServer.Factor
{
	public partial class FactorListForm : LocalForm
	{
		/// <summary>
		/// Only runs for AccountingPlus and AS and never for pre-sell factors. The argument is the
		/// factor id appended to the generated commands.
		/// </summary>
		private void ExportDocument(int a)
		{
			if (docType == DocTypes.PreSellFactor)
			{
				return;
			}
			if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
			{
				string empty = "";
				// If DocumentNo matches none of the known values, empty stays "" and that is what
				// gets spliced into the commands below.
				string text = DocumentNo;
				if (!(text == StringTable2.StringTable.Lookup2(930200866 ^ 930145172)))
				{
					if (text == StringTable2.StringTable.Lookup2(-794325316 ^ -794373744))
					{
						empty = StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -354003238);
					}
					else if (text == StringTable2.StringTable.Lookup2(~-673457799 ^ 673531640))
					{
						empty = StringTable2.StringTable.Lookup2(-442908773 ^ -442967627);
					}
					else if (text == StringTable2.StringTable.Lookup2(-1125710762 ^ -1125751462))
					{
						empty = StringTable2.StringTable.Lookup2(1442047641 ^ 1441955873);
					}
				}
				else
				{
					empty = StringTable2.StringTable.Lookup2(297763347 ^ 297723735);
				}
				// With AutoStore 2, a linked warehouse record is looked up and deleted through the
				// warehouse form. Otherwise a single command is run directly.
				if (Utils.DisplayData.AutoStore == 2)
				{
					int result = 0;
					string command = StringTable2.StringTable.Lookup2(-607325066 ^ -607129170) + empty + StringTable2.StringTable.Lookup2(930200866 ^ 929257836) + empty + StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -155426279) + a;
					// Any failure, including a null scalar that cannot be cast to int, is
					// swallowed and leaves result at 0, so nothing is deleted.
					try
					{
						result = (int)DatabaseHelper.ExecuteScalar2(command);
					}
					catch
					{
					}
					if (result != 0)
					{
						Storehouse.WarehouseAddForm.Delete(empty, result);
					}
				}
				else
				{
					DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672550323) + empty + StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -50417306) + a);
				}
			}
		}

		private void ReloadOnSearch(object sender, System.EventArgs e)
		{
			// Hiding the list while it is rebuilt avoids repainting after every added row.
			FactorListView.Visible = false;
			ApplyFilter();
			FactorListView.Visible = true;
		}

		private void ApplyFilter()
		{
			// Index of the first column whose header contains the amount text. It stays -1 if no
			// header matches, and then the filtered total stays 0.
			int num = -1;
			for (int i = 0; i < FactorListView.Columns.Count; i++)
			{
				if (FactorListView.Columns[i].Text.Contains(StringTable2.StringTable.Lookup2(-1834888706 ^ -1834258614)))
				{
					num = i;
					break;
				}
			}
			double num2 = 0.0;
			double num3 = 0.0;
			FactorListView.Items.Clear();
			string a = PersianDateHelper.NormalizePersianLetters(SearchBox.Text);
			// With no search text, all rows are shown and the precomputed TotalAmount is used
			// instead of summing the rows.
			if (string.IsNullOrEmpty(a))
			{
				FactorListView.Items.AddRange(AllItems.ToArray());
				num2 = TotalAmount;
			}
			else
			{
				foreach (ListViewItem item in AllItems)
				{
					// Both branches break after the first matching cell, so each row is added and
					// summed at most once. A cell that fails to parse adds nothing to the total.
					for (int j = 0; j < item.SubItems.Count; j++)
					{
						if (!PersianDateHelper.NormalizePersianLetters(item.SubItems[j].Text).Contains(a))
						{
							continue;
						}
						FactorListView.Items.Add(item);
						if (num >= 0 && double.TryParse(item.SubItems[num].Text, out num3))
						{
							num2 += num3;
							break;
						}
						break;
					}
				}
			}
			TotalLabel.Text = StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087965723) + Utils.ToNumberStringList(num2, true) + StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730632550) + CurrencyLabel.Currency;
			CountLabel.Text = FactorListView.Items.Count.ToString();
			// Clearing Items drops the selection, so every selection-dependent button is disabled
			// until a row is picked again.
			PrintButton.Enabled = PrintFishButton.Enabled = false;
			StarButton.Enabled = EditButton.Enabled = DeleteButton.Enabled = false;
			CopyButton.Enabled = false;
			WarehouseDocumentButton.Enabled = PrintOfficialButton.Enabled = PrintDocumentButton.Enabled = false;
			FinancialDocumentsButton.Enabled = ProfitReportButton.Enabled = false;
			PostPrintButton.Enabled = ConvertFactorButton.Enabled = SMSButton.Enabled = false;
		}

		private void ToggleFilterStrip(object sender, System.EventArgs e)
		{
			if (FilterStrip.Visible)
			{
				FilterStrip.Visible = false;
				ToggleToolbarButton.Image = Resources.down_1_16;
			}
			else
			{
				FilterStrip.Visible = true;
				ToggleToolbarButton.Image = Resources.up_1_16;
			}
		}

		private void AutoSizeColumns(object sender, System.EventArgs e)
		{
			ControlTools.ListAutoSizeColumns(FactorListView);
		}

		private void PostPrint(object sender, System.EventArgs e)
		{
			// Like the other row actions, this assumes a selected row whose Tag holds the int
			// factor id. It throws if nothing is selected.
			new PostPrintFrom((int)FactorListView.SelectedItems[0].Tag).ShowDialog();
		}

		private void OpenFinancialRecord(object sender, System.EventArgs e)
		{
			int num = (int)FactorListView.SelectedItems[0].Tag;
			if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
			{
				new FinancialListForm(DocTypes.Pay, num, DocumentNo)
				{
					MdiParent = base.ParentForm
				}.Show();
			}
			else
			{
				new FinancialListForm(DocTypes.Received, num, DocumentNo)
				{
					MdiParent = base.ParentForm
				}.Show();
			}
		}

		private void OpenProfitReport(object sender, System.EventArgs e)
		{
			int num = -1;
			for (int i = 0; i < FactorListView.Columns.Count; i++)
			{
				// Exact header match, unlike the Contains test in ApplyFilter. If no column
				// matches, an empty string is passed to the report.
				if (FactorListView.Columns[i].Text == StringTable2.StringTable.Lookup2(-1366920404 ^ -1367289682))
				{
					num = i;
					break;
				}
			}
			string a = "";
			if (num >= 0)
			{
				a = FactorListView.SelectedItems[0].SubItems[num].Text;
			}
			new Report.ProfitSellReportForm((int)FactorListView.SelectedItems[0].Tag, a)
			{
				MdiParent = base.ParentForm
			}.Show();
		}

		private void ToggleStar(object sender, System.EventArgs e)
		{
			int num = (int)FactorListView.SelectedItems[0].Tag;
			// The connection is opened and closed explicitly around the single update. An
			// exception from the command skips the Close.
			Utils.OpenConnection();
			DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784422541) + DocumentNo + StringTable2.StringTable.Lookup2(-1612147698 ^ -1612590518) + DocumentNo + StringTable2.StringTable.Lookup2(1728190951 ^ 1728798653) + DocumentNo + StringTable2.StringTable.Lookup2(-764666117 ^ -765110129) + DocumentNo + StringTable2.StringTable.Lookup2(1243677558 ^ 1244100018) + num);
			DatabaseHelper.MainConnection.Close();
			// The star icon is toggled locally between image 0 and none, without reloading the
			// row.
			if (FactorListView.SelectedItems[0].ImageIndex == 0)
			{
				FactorListView.SelectedItems[0].ImageIndex = -1;
			}
			else
			{
				FactorListView.SelectedItems[0].ImageIndex = 0;
			}
			FactorListView.SelectedItems.Clear();
		}

		private void ConfigureColumns(object sender, System.EventArgs e)
		{
			if (new ShowSettingsForm(Text, ColumnNames).ShowDialog() != DialogResult.OK)
			{
				return;
			}
			AutoProgressForm autoProgressForm = new AutoProgressForm();
			autoProgressForm.Show();
			FactorListView.Visible = false;
			// Order matters. Columns are rebuilt in full, the ones saved as hidden for this form's
			// Text are removed, and only then are rows loaded, so cells line up with the remaining
			// headers.
			BuildColumns();
			List<CustomShow> list = CustomShow.GetList(Text);
			// Removing from the end keeps the indices of columns not yet checked valid. The lambda
			// runs inside FindIndex, so it sees the current num.
			for (int num = FactorListView.Columns.Count - 1; num >= 0; num--)
			{
				if (list.FindIndex((CustomShow x) => x.ColumnNameFa == FactorListView.Columns[num].Text) >= 0)
				{
					FactorListView.Columns.RemoveAt(num);
				}
			}
			LoadFactors();
			autoProgressForm.Close();
		}

		private void BuildColumns()
		{
			for (int num = FactorListView.Columns.Count - 1; num >= 0; num--)
			{
				FactorListView.Columns.RemoveAt(num);
			}
			// Unnamed fixed-width first column.
			FactorListView.Columns.Add("", 24);
			// Other code finds columns by header text, not position, so renaming a header here
			// also requires matching changes in ApplyFilter, OpenProfitReport and MapColumnName.
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149183519));
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506153794), 90);
			if (docType == DocTypes.BuyFactor || docType == DocTypes.ReturnFactor)
			{
				FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(1585647607 ^ 1585674907), 100);
			}
			else
			{
				FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(-1125710762 ^ -1124749338), 100);
			}
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170449096), 90);
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(unchecked(534317242 + 240422650) ^ 774318532), 100);
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(1146942448 ^ 1146771224), 100);
			FactorListView.Columns.Add(Utils.DisplayData.TaxText + StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -189307914), 100);
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2125537808), 100);
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(~1937898827 ^ -1937884580), 100);
			FactorListView.Columns.Add(Utils.DisplayData.TaxText, 100);
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(-1078188147 ^ -1079064079) + CurrencyLabel.Currency + StringTable2.StringTable.Lookup2(-2010080951 ^ -2010075435), 100);
			FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(2083407048 ^ 2083319458), 100);
			// The trailing columns depend on the selected software and document type, so the
			// column count varies between lists.
			if (docType != DocTypes.PreSellFactor)
			{
				if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
				{
					if (docType == DocTypes.BuyFactor || docType == DocTypes.BackFactor)
					{
						FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332516659), 100);
					}
					else
					{
						FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(-328072437 ^ -328159461), 100);
					}
				}
			}
			if (docType != DocTypes.PreSellFactor && (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS))
			{
				FactorListView.Columns.Add(StringTable2.StringTable.Lookup2(380356943 ^ 379790317), 100);
			}
		}

		/// <summary>
		/// Maps a column header to another name. Unknown headers and the two headers matched
		/// further down yield "".
		/// </summary>
		private string MapColumnName(string name)
		{
			string result = "";
			if (name == StringTable2.StringTable.Lookup2(-1517188674 ^ -1517083162))
			{
				result = StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1414944918);
			}
			else if (name == StringTable2.StringTable.Lookup2(1365481352 ^ 1365586954))
			{
				result = StringTable2.StringTable.Lookup2(-118033059 ^ -119268409);
			}
			else if (name == StringTable2.StringTable.Lookup2(-2070451564 ^ -2071609052) || name == StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309090444))
			{
				result = StringTable2.StringTable.Lookup2(930200866 ^ 930314190);
			}
			else if (name == StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086738189))
			{
				result = StringTable2.StringTable.Lookup2(~83055647 ^ -81894664);
			}
			else if (name == StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643758448))
			{
				result = StringTable2.StringTable.Lookup2(691132387 ^ 691569779);
			}
			else if (name == StringTable2.StringTable.Lookup2(-1612147698 ^ -1611779866))
			{
				result = StringTable2.StringTable.Lookup2(-1834888706 ^ -1834450356);
			}
			else if (name == StringTable2.StringTable.Lookup2(-1455774207 ^ -1456465785))
			{
				result = StringTable2.StringTable.Lookup2(-328072437 ^ -327462703);
			}
			else if (name == StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1108071353))
			{
				result = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 938798537);
			}
			else if (name == StringTable2.StringTable.Lookup2(1249911370 ^ 1249909410))
			{
				result = StringTable2.StringTable.Lookup2(-118033059 ^ -119260051);
			}
			else if (name == StringTable2.StringTable.Lookup2(545179590 ^ 544704748))
			{
				result = StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1574071013);
			}
			else if (name == StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149465239))
			{
				result = StringTable2.StringTable.Lookup2(~1736524703 ^ -1737722618);
			}
			else if (name == StringTable2.StringTable.Lookup2(~1937898827 ^ -1937987362))
			{
				result = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -785716681);
			}
			else if (name == StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567570627) || name == StringTable2.StringTable.Lookup2(1078350760 ^ 1078263736))
			{
				result = "";
			}
			else if (name == StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107920827))
			{
				result = StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1506957348);
			}
			else
			{
				// Tax headers are built from the configurable TaxText, so they cannot be matched
				// against fixed strings above. The two separate ifs let the later match win.
				string text = Utils.DisplayData.TaxText + StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 644688425);
				string text2 = Utils.DisplayData.TaxText;
				if (name == text)
				{
					result = StringTable2.StringTable.Lookup2(387941899 ^ 387372497);
				}
				if (name == text2)
				{
					result = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1877254937);
				}
			}
			return result;
		}
	}
}
