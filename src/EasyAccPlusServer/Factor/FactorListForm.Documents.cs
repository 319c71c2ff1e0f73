using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
using Database.Maintenance;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using PersianDateUtilities;

namespace EasyAccPlusServer.Factor
{
	public partial class FactorListForm : LocalForm
	{
		/// <summary>
		/// Opens the warehouse form for the first selected factor. It stops early when the count
		/// query finds an existing link to that factor.
		/// </summary>
		private void IssueWarehouseDocument(object sender, EventArgs e)
		{
			// Needs a selected row, because SelectedItems[0] throws ArgumentOutOfRangeException
			// when nothing is selected.
			int factorId = (int)FactorListView.SelectedItems[0].Tag;
			string documentTitle = "";
			string tableName = "";
			// DocumentNo picks the counted table and the title used in the message. If none of the
			// four branches match, both stay empty.
			if (DocumentNo == StringTable2.StringTable.Lookup2(-1455774207 ^ -1455687497))
			{
				tableName = StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585426607);
				documentTitle = StringTable2.StringTable.Lookup2(~1736524703 ^ -1736955982);
			}
			else if (DocumentNo == StringTable2.StringTable.Lookup2(-466206838 ^ -466132826))
			{
				tableName = StringTable2.StringTable.Lookup2(-1255741211 ^ -1255699105);
				documentTitle = StringTable2.StringTable.Lookup2(-2010080951 ^ -2009726303);
			}
			else if (DocumentNo == StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622191034))
			{
				tableName = StringTable2.StringTable.Lookup2(387941899 ^ 387899429);
				documentTitle = StringTable2.StringTable.Lookup2(1078350760 ^ 1078923964);
			}
			else if (DocumentNo == StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080795064))
			{
				tableName = StringTable2.StringTable.Lookup2(-1532040164 ^ -1531999580);
				documentTitle = StringTable2.StringTable.Lookup2(1038698295 ^ 1038091787);
			}

			Utils.OpenConnection();
			int linkedCount = 0;
			string query = StringTable2.StringTable.Lookup2(-2056243023 ^ -2056045207) + tableName + StringTable2.StringTable.Lookup2(573681882 << 4 ^ 587852270) + tableName + StringTable2.StringTable.Lookup2(-(1725192970) ^ -1724301164) + factorId.ToString();
			try
			{
				// Any failure here, including a DBNull result that cannot be cast, leaves
				// linkedCount at 0, so the form still opens.
				linkedCount = (int)DatabaseHelper.ExecuteScalar2(query);
			}
			catch
			{
			}
			DatabaseHelper.MainConnection.Close();
			// A nonzero count means the factor is already linked, so only the message is shown.
			if (linkedCount != 0)
			{
				MessageBoxFa.Show(StringTable2.StringTable.Lookup2(244919069 ^ 244043663) + documentTitle + StringTable2.StringTable.Lookup2(-118033059 ^ -119271327), StringTable2.StringTable.Lookup2(742088190 ^ 742118562), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}

			Form storeForm;
			// Every document type not named here, PreSellFactor included, gets OutBackAddForm.
			switch (docType)
			{
				case DocTypes.BuyFactor:
					storeForm = new EasyAccPlusServer.Storehouse.EnterAddForm(-1, factorId, StringTable2.StringTable.Lookup2(348852848 ^ 349821650));
					break;
				case DocTypes.SellFactor:
					storeForm = new EasyAccPlusServer.Storehouse.ExitAddForm(-1, factorId, StringTable2.StringTable.Lookup2(1728190951 ^ 1729155397));
					break;
				case DocTypes.ReturnFactor:
					storeForm = new EasyAccPlusServer.Storehouse.InBackAddForm(-1, factorId, StringTable2.StringTable.Lookup2(2119356491 ^ 2118129897));
					break;
				default:
					storeForm = new EasyAccPlusServer.Storehouse.OutBackAddForm(-1, factorId, StringTable2.StringTable.Lookup2(712108258 ^ 711139392));
					break;
			}
			// The factor is updated and the list reloaded only when the form returns OK.
			// Cancelling changes nothing.
			if (storeForm.ShowDialog() == DialogResult.OK)
			{
				Utils.OpenConnection();
				// This is the same statement ApplyAutoStore runs after it creates its exit
				// document.
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(491623126 - -305845115 ^ 797887449) + DocumentNo + StringTable2.StringTable.Lookup2(348852848 ^ 349828904) + DocumentNo + StringTable2.StringTable.Lookup2(-464329321 + 1110244882 ^ 645502317) + factorId.ToString());
				DatabaseHelper.MainConnection.Close();
				LoadFactors();
			}
		}

		private void PrintOfficialFactor(object sender, EventArgs e)
		{
			new FactorPrintForm((int)FactorListView.SelectedItems[0].Tag, 3, docType).ShowDialog();
		}

		private void CopyFactor(object sender, EventArgs e)
		{
			// Copying creates a new factor, so it is gated on Add rights rather than Edit.
			if (!currentAccess.HasAccess(AccessRules.Add, true))
			{
				return;
			}
			int factorId = (int)FactorListView.SelectedItems[0].Tag;
			Form addForm;
			switch (docType)
			{
				case DocTypes.BuyFactor:
					addForm = new BuyAddForm(factorId, StringTable2.StringTable.Lookup2(-1761139742 ^ -1760603518));
					break;
				case DocTypes.SellFactor:
					addForm = new SellAddForm(factorId, StringTable2.StringTable.Lookup2(-884483533 + -407305430 ^ -1291277251));
					break;
				case DocTypes.ReturnFactor:
					addForm = new ReturnAddForm(factorId, StringTable2.StringTable.Lookup2(~1736524703 ^ -1737044736));
					break;
				case DocTypes.PreSellFactor:
					addForm = new PreSellAddForm(factorId, StringTable2.StringTable.Lookup2(1442047641 ^ 1442551801));
					break;
				default:
					addForm = new BackAddForm(factorId, StringTable2.StringTable.Lookup2(-533453086 ^ -532916350));
					break;
			}
			if (addForm.ShowDialog() == DialogResult.OK)
			{
				LoadFactors();
			}
		}

		/// <summary>
		/// Builds one message per row the query returns for the selected factors, then hands the
		/// whole batch to the sending form.
		/// </summary>
		private void SendSmsClick(object sender, EventArgs e)
		{
			// The else branch below reads section.Text, so it needs a section in SmsSections
			// matching this document type.
			SMSSection section = Array.Find(AppState.ProgramSettings.SmsSections, new Predicate<SMSSection>(IsSectionOfDocType));
			// pendingMessages is a field reused across clicks, so earlier messages are cleared
			// first.
			pendingMessages.Clear();
			string idFilter = StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080841966);
			for (int i = 0; i < FactorListView.SelectedItems.Count; i++)
			{
				idFilter = idFilter + DocumentNo + StringTable2.StringTable.Lookup2(-1455774207 ^ -1455632187) + FactorListView.SelectedItems[i].Tag?.ToString() + StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31599815);
			}
			// Dropping 3 characters assumes the separator appended after each ID is exactly 3
			// characters long.
			idFilter = idFilter.Substring(0, idFilter.Length - 3);
			Utils.OpenConnection();
			OleDbDataReader reader = new OleDbCommand(string.Concat(new string[]
			{
				StringTable2.StringTable.Lookup2(1442047641 ^ 1440809739), DocumentNo,
				StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7308819), DocumentNo,
				StringTable2.StringTable.Lookup2(-(-1878420041) ^ 1878354555), DocumentNo,
				StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588400792), DocumentNo,
				StringTable2.StringTable.Lookup2(-(-994077217) ^ 994652013), DocumentNo,
				StringTable2.StringTable.Lookup2(930200866 ^ 930676608), DocumentNo,
				StringTable2.StringTable.Lookup2(-1170450040 ^ -1170924694), idFilter
			}), DatabaseHelper.MainConnection).ExecuteReader();
			while (reader.Read())
			{
				// Rows with an empty value in this column get a message with empty text and skip
				// template filling.
				if (reader[StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5822522)].ToString() == "")
				{
					pendingMessages.Add(new SMSMessage(reader[StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51472992)].ToString().Trim(), reader[StringTable2.StringTable.Lookup2(548073628 ^ 547943864)].ToString(), ""));
				}
				else
				{
					// Each Replace swaps every occurrence of its placeholder, and placeholders
					// missing from the template are left alone.
					string text = section.Text;
					text = text.Replace(StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435842816), reader[StringTable2.StringTable.Lookup2(297763347 ^ 297633601)].ToString());
					text = text.Replace(StringTable2.StringTable.Lookup2(1642814435 ^ 1642684095), reader[StringTable2.StringTable.Lookup2(-1489958871 ^ -1489826493)].ToString());
					text = text.Replace(StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560313908), reader[StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850264323)].ToString());
					// The direct cast to DateTime throws if this column holds DBNull.
					text = text.Replace(StringTable2.StringTable.Lookup2(1146942448 ^ 1147074098), PersianDateHelper.FormatDateForDisplay((DateTime)reader[DocumentNo + StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850535745)]));
					// double.Parse uses the current culture, so the stored amount must be in that
					// format.
					text = text.Replace(StringTable2.StringTable.Lookup2(357530169 ^ 357400529), Utils.ToNumberString(double.Parse(reader[DocumentNo + StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372143446)].ToString()), true));
					text = text.Replace(StringTable2.StringTable.Lookup2(1585647607 ^ 1585515001), reader[DocumentNo + StringTable2.StringTable.Lookup2(1038698295 ^ 1038091451)].ToString());
					text = text.Replace(StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927047969), reader[DocumentNo + StringTable2.StringTable.Lookup2(~-1844887625 ^ 1845461972)].ToString());
					text = text.Replace(StringTable2.StringTable.Lookup2(9031849 ^ 9164505), PersianDateHelper.FormatDateForDisplay(DateTime.Today));
					if (docType == DocTypes.SellFactor)
					{
						// The debt placeholder is filled only for sell factors under Accounting or
						// AccountingPlus. Otherwise it stays in the text as written.
						if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus)
						{
							double debt = Amounts.ItemCodes.GetAccountBalance(int.Parse(reader[StringTable2.StringTable.Lookup2(-1457249936 ^ -1457117186)].ToString()));
							// A negative balance is shown as a positive debt, so -1500 shows 1500.
							// Zero or a positive balance shows 0.
							if (debt < 0d)
							{
								debt *= -1d;
							}
							else
							{
								debt = 0d;
							}
							text = text.Replace(StringTable2.StringTable.Lookup2(561009114 ^ 561141624), Utils.ToNumberString(debt, true));
						}
					}
					pendingMessages.Add(new SMSMessage(reader[StringTable2.StringTable.Lookup2(297763347 ^ 297617663)].ToString().Trim(), reader[StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573037713)].ToString(), text));
				}
			}
			// The reader is closed before the connection. The form is shown only after both are
			// released.
			reader.Close();
			DatabaseHelper.MainConnection.Close();
			new SMSSendingForm(pendingMessages).ShowDialog();
		}

		private void PrintDocClick(object sender, EventArgs e)
		{
			new EasyAccPlusServer.Report.DocPrintForm((int)FactorListView.SelectedItems[0].Tag, docType, PrintTypes.A5).ShowDialog();
		}

		private void ConvertToSellFactor(object sender, EventArgs e)
		{
			if (!currentAccess.HasAccess(AccessRules.Edit, true))
			{
				return;
			}
			if (MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-1170450040 ^ -1171341684), StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731656275), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.No)
			{
				return;
			}
			int factorId = (int)FactorListView.SelectedItems[0].Tag;
			Utils.OpenConnection();
			// Runs with the current user's ID for the selected factor. Edit rights and a Yes
			// answer are required first.
			DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(930200866 ^ 929258154) + User.CurrentUser.ID.ToString() + StringTable2.StringTable.Lookup2(-247109128 ^ -245923356) + factorId.ToString());
			// ApplyAutoStore uses MainConnection without opening it, so it must run before the
			// Close below.
			ApplyAutoStore();
			DatabaseHelper.MainConnection.Close();
			LoadFactors();
		}

		/// <summary>
		/// Runs only for AccountingPlus or AS with AutoStore set to 2. It creates an exit document
		/// holding the factor's item rows, then runs the same factor update as
		/// IssueWarehouseDocument.
		/// </summary>
		private void ApplyAutoStore()
		{
			if (AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == Constants.Softwares.AS)
			{
				if (Utils.DisplayData.AutoStore == 2)
				{
					int factorId = (int)FactorListView.SelectedItems[0].Tag;
					List<int> itemIds = new List<int>();
					List<string> itemNames = new List<string>();
					List<double> quantities = new List<double>();
					List<string> itemDescriptions = new List<string>();
					string query = StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1568635211) + factorId.ToString() + StringTable2.StringTable.Lookup2(-2012406903 ^ -2011172405);
					OleDbDataReader reader = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
					while (reader.Read())
					{
						itemIds.Add((int)reader[StringTable2.StringTable.Lookup2(2119356491 ^ 2119339147)]);
						itemNames.Add(reader[StringTable2.StringTable.Lookup2(1585647607 ^ 1585664801)].ToString());
						quantities.Add(double.Parse(reader[StringTable2.StringTable.Lookup2(-(634888021) ^ -634514607)].ToString()));
						itemDescriptions.Add(reader[StringTable2.StringTable.Lookup2(742088190 ^ 742207006)].ToString());
					}
					reader.Close();
					// With no item rows, no exit is created and the closing factor update is
					// skipped as well.
					if (itemIds.Count == 0)
					{
						return;
					}

					int partyId = 0;
					string partyName = "";
					// These defaults (party 0, empty name, today) are kept when the header query
					// returns no rows.
					DateTime factorDate = DateTime.Today;
					query = StringTable2.StringTable.Lookup2(-118033059 ^ -119267537) + factorId.ToString();
					reader = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
					if (reader.HasRows)
					{
						reader.Read();
						partyId = int.Parse(reader[StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622396234)].ToString());
						partyName = reader[StringTable2.StringTable.Lookup2(1926490467 ^ 1926308751)].ToString();
						factorDate = DateTime.Parse(reader[StringTable2.StringTable.Lookup2(-794325316 ^ -794457240)].ToString());
					}
					reader.Close();

					query = StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 561340296) + factorId.ToString();
					// This statement runs before the new exit is inserted.
					DatabaseHelper.ExecuteNonQuery2(query);
					query = StringTable2.StringTable.Lookup2(-328072437 ^ -329210301);
					int storeId = (int)DatabaseHelper.ExecuteScalar2(query);
					query = StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -731782350);
					string storeName = (string)DatabaseHelper.ExecuteScalar2(query);
					query = StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6556345);
					int exitId = 1;
					try
					{
						// The scalar result plus one, so 41 gives 42. On failure, such as DBNull
						// on an empty table, the exit gets ID 1.
						exitId = (int)DatabaseHelper.ExecuteScalar2(query) + 1;
					}
					catch
					{
					}
					string exitNumber = DatabaseHelper.GenerateFactorNumber(StringTable2.StringTable.Lookup2(-2012406903 ^ -2012900969), StringTable2.StringTable.Lookup2(1249911370 ^ 1250470008), StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1566907209), StringTable2.StringTable.Lookup2(-2031213979 - -1845085182 ^ -185635787), Constants.FactorPatterns.Exit);

					// OleDb binds parameters by position, not by name, so this order must match
					// the placeholders in the statement.
					query = StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1132575344);
					OleDbCommand exitCommand = new OleDbCommand(query, DatabaseHelper.MainConnection);
					exitCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(548073628 ^ 547519626), exitId);
					exitCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-884483533 + -407305430 ^ -1291300491), exitNumber);
					exitCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(347806221 + -1436245487 ^ -1088569850), partyId);
					exitCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~1950041113 ^ -1949845022), partyName);
					exitCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2081391862), factorDate);
					exitCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1517188674 ^ -1516891396), factorId);
					exitCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(387941899 ^ 387744895), User.CurrentUser.ID);
					exitCommand.ExecuteNonQuery();

					query = StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1566907749);
					int rowId = 0;
					try
					{
						// On failure rowId stays 0. It is incremented before each insert, so a
						// result of 10 gives rows 11, 12, 13.
						rowId = (int)DatabaseHelper.ExecuteScalar2(query);
					}
					catch
					{
					}
					for (int i = 0; i < itemIds.Count; i++)
					{
						rowId++;
						query = StringTable2.StringTable.Lookup2(-1170450040 ^ -1170942654);
						OleDbCommand rowCommand = new OleDbCommand(query, DatabaseHelper.MainConnection);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1442047641 ^ 1442539521), rowId);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -32194259), exitId);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(742088190 ^ 742045218), itemIds[i]);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1642814435 ^ 1642607017), itemNames[i]);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 14952551), quantities[i]);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1038698295 ^ 1038856727), storeId);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-(-994077217) ^ 994578659), storeName);
						rowCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-764666117 ^ -765172703), itemDescriptions[i]);
						rowCommand.ExecuteNonQuery();
						// Adds 10 ms per row, so 50 items add about half a second.
						Thread.Sleep(10);
					}
					// Called only after every row for this exit ID has been inserted.
					Storehouse.WarehouseAddForm.MoveLines("Exit", exitId, 1);
					DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(491623126 - -305845115 ^ 797887449) + DocumentNo + StringTable2.StringTable.Lookup2(348852848 ^ 349828904) + DocumentNo + StringTable2.StringTable.Lookup2(-464329321 + 1110244882 ^ 645502317) + factorId.ToString());
				}
			}
		}
	}
}
