/*
 * Builds one factor's report as a single string of text fragments taken from StringTable.Lookup2.
 * It first reads the factor's line records from DatabaseHelper.MainConnection and derives extra
 * amounts for each line. It then turns each line into a row of 13 text cells and adds up running
 * totals. A second query reads the factor's discount, addition and payable amounts. The header
 * row, line rows, an optional footer row and the closing lines are then appended in that order,
 * and the static ValdaLor.Code.Utils.DisplayData settings decide which columns appear and how wide
 * the spanning cells are.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using Amounts;
using Database.Maintenance;
using ValdaLor.Code;
using PersianDateUtilities;
using StringTable2;
namespace App.Invoicing
{
	internal partial class ReceiptBuilder : ReceiptPrinting.ReceiptBuilder
	{
		/// <summary>
		/// factorKind picks the query and the field prefix used by the second query. factorId is
		/// joined straight into both query strings. The result is the whole report as one string,
		/// and nothing is written to the database.
		/// </summary>
		public static string BuildFactorReport(int factorId, int factorKind)
		{
			// columnTitles sets both the column order and the width of every row array. Each later
			// test on a title compares it with the same lookups, so a title has to stay equal to
			// the string the loops test against.
			List<string> columnTitles = new List<string>();
			List<string[]> rows = new List<string[]>();
			// totals is filled by position, not by key. The header, row and footer code below
			// reads totals[3], [4], [5], [6], [9], [10], [11], [13] and [14] by index, so adding
			// or reordering entries shifts what every one of those tests sees.
			List<string> totals = new List<string>();
			columnTitles.Add(StringTable.Lookup2(14420));
			columnTitles.Add(StringTable.Lookup2(14432));
			columnTitles.Add(StringTable.Lookup2(14388));
			columnTitles.Add(StringTable.Lookup2(14450));
			columnTitles.Add(StringTable.Lookup2(14464));
			columnTitles.Add(StringTable.Lookup2(14476));
			columnTitles.Add(StringTable.Lookup2(14498));
			columnTitles.Add(StringTable.Lookup2(14522));
			columnTitles.Add(StringTable.Lookup2(14550));
			columnTitles.Add(StringTable.Lookup2(14568));
			columnTitles.Add(StringTable.Lookup2(14582));
			// The tax column's title comes from DisplayData.TaxText rather than the string table.
			// The row and header loops later recognise this column by comparing with TaxText
			// again.
			columnTitles.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
			// This title is built by joining three strings around CurrencyLabel.Currency. The
			// header and row loops rebuild it the same way to recognise the last column.
			columnTitles.Add(StringTable.Lookup2(14618) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(14236));
			string query = "";
			string fieldPrefix = "";
			// Only kinds 1, 2, 3 and 19 set a query and a prefix. Any other kind leaves both
			// strings empty when the command is run below.
			if (factorKind == 1)
			{
				query = StringTable.Lookup2(418406) + factorId;
				fieldPrefix = StringTable.Lookup2(89782);
			}
			else if (factorKind == 2)
			{
				query = StringTable.Lookup2(419502) + factorId;
				fieldPrefix = StringTable.Lookup2(89900);
			}
			else if (factorKind == 3)
			{
				query = StringTable.Lookup2(420606) + factorId;
				fieldPrefix = StringTable.Lookup2(90380);
			}
			else if (factorKind == 19)
			{
				query = StringTable.Lookup2(421710) + factorId;
				fieldPrefix = StringTable.Lookup2(90238);
			}
			// The reader reads all line records for the factor. It must be closed before the
			// second command runs on the same connection, which happens at the close after the
			// loop.
			OleDbDataReader reader = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
			List<ReceiptBuilder.FactorLine> lines = new List<ReceiptBuilder.FactorLine>();
			while (reader.Read())
			{
				ReceiptBuilder.FactorLine line = new ReceiptBuilder.FactorLine();
				// Each numeric column is read as text and parsed. A null or non-numeric value
				// makes int.Parse or double.Parse throw, and this aborts the whole report.
				line.RowIndex = int.Parse(reader[StringTable.Lookup2(23744)].ToString());
				// Kind 19 reads its description from a different column than the other kinds.
				// Every later step treats both the same way.
				if (factorKind == 19)
				{
					line.Description = reader[StringTable.Lookup2(23766)].ToString();
				}
				else
				{
					line.Description = reader[StringTable.Lookup2(422830)].ToString();
				}
				line.Code = reader[StringTable.Lookup2(23824)].ToString();
				line.Name = reader[StringTable.Lookup2(23792)].ToString();
				// Unit and category are trimmed before being passed to ItemCodes.ComposeTitle, so
				// trailing padding from the column does not reach the composed reference text
				// shown in cell 2.
				line.Unit = reader[StringTable.Lookup2(223872)].ToString().Trim();
				line.Category = reader[StringTable.Lookup2(422880)].ToString().Trim();
				line.Reference = ItemCodes.ComposeTitle(line.Description, line.Name, line.Code, line.Unit, line.Category);
				line.Remark = reader[StringTable.Lookup2(23860)].ToString();
				line.Quantity = double.Parse(reader[StringTable.Lookup2(422906)].ToString());
				line.Amount = double.Parse(reader[StringTable.Lookup2(422934)].ToString());
				line.Price = double.Parse(reader[StringTable.Lookup2(422970)].ToString());
				line.Width = double.Parse(reader[StringTable.Lookup2(423004)].ToString());
				// Derived fields, traced with Quantity 4, Amount 25, Price 10 and Width 9: Depth =
				// 4 × 25 = 100, Discount = 100 − 10 = 90, Tax = 100 − 10 + 9 = 99.
				line.Depth = line.Quantity * line.Amount;
				line.Discount = line.Depth - line.Price;
				line.Tax = line.Depth - line.Price + line.Width;
				// Total is Price as a percentage of Depth, and Height is Width as a percentage of
				// Discount. With the numbers above that gives 10 × 100 / 100 = 10 and 9 × 100 / 90
				// = 10. Neither divisor is checked, so a zero Depth or zero Discount gives an
				// infinite or NaN double rather than an exception.
				line.Total = line.Price * 100.0 / line.Depth;
				line.Height = line.Width * 100.0 / line.Discount;
				line.Weight = 0.0;
				line.Volume = 0.0;
				// Weight and Volume stay 0 unless Quantity is positive, so the division is skipped
				// for zero or negative quantities. With Quantity 4, Weight = 10 / 4 = 2.5 and
				// Volume = 25 − 2.5 = 22.5.
				if (line.Quantity > 0.0)
				{
					line.Weight = line.Price / line.Quantity;
					line.Volume = line.Amount - line.Weight;
				}
				line.Note = "";
				line.Label = "";
				// Percentage suffixes are built only when ShowPercent is 2. Note, based on Total,
				// is set only for a positive Price. Label, based on Height, is set only for a
				// positive Width. Otherwise both stay empty strings, so appending them to cells
				// later adds nothing.
				if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
				{
					if (line.Price > 0.0)
					{
						line.Note = StringTable.Lookup2(13670) + ValdaLor.Code.Utils.ToNumberString(line.Total, false) + StringTable.Lookup2(13678);
					}
					if (line.Width > 0.0)
					{
						line.Label = StringTable.Lookup2(13670) + ValdaLor.Code.Utils.ToNumberString(line.Height, false) + StringTable.Lookup2(13678);
					}
				}
				lines.Add(line);
			}
			// The reader is closed here before any more commands use the shared connection. Every
			// line has already been copied into the lines list, so nothing below reads from it.
			reader.Close();
			double totalQuantity = 0.0;
			double totalGross = 0.0;
			double totalDiscount = 0.0;
			double totalNet = 0.0;
			double totalTax = 0.0;
			double totalSum = 0.0;
			// sameUnit and firstUnit track whether every line has the same Remark value. firstLine
			// makes the first line's Remark the reference value.
			bool sameUnit = true;
			bool firstLine = true;
			string firstUnit = "";
			for (int i = 0; i < lines.Count; i++)
			{
				string[] cells = new string[columnTitles.Count];
				// Cell 0 is the 1-based position in the list. Cell 1 is the RowIndex read from the
				// record, so the two can differ.
				cells[0] = (i + 1).ToString();
				cells[1] = lines[i].RowIndex.ToString();
				cells[2] = lines[i].Reference;
				cells[3] = ValdaLor.Code.Utils.ToNumberString(lines[i].Quantity, false);
				cells[4] = lines[i].Remark;
				cells[5] = ValdaLor.Code.Utils.ToNumberString(lines[i].Amount, true);
				// The same Note suffix is appended to both cell 6 (Weight) and cell 9 (Price).
				// Only cell 11 (Width) gets the Label suffix.
				cells[6] = ValdaLor.Code.Utils.ToNumberString(lines[i].Weight, true) + lines[i].Note;
				cells[7] = ValdaLor.Code.Utils.ToNumberString(lines[i].Volume, true);
				cells[8] = ValdaLor.Code.Utils.ToNumberString(lines[i].Depth, true);
				cells[9] = ValdaLor.Code.Utils.ToNumberString(lines[i].Price, true) + lines[i].Note;
				cells[10] = ValdaLor.Code.Utils.ToNumberString(lines[i].Discount, true);
				cells[11] = ValdaLor.Code.Utils.ToNumberString(lines[i].Width, true) + lines[i].Label;
				cells[12] = ValdaLor.Code.Utils.ToNumberString(lines[i].Tax, true);
				// Each running total sums one line field. totalGross sums Depth, totalDiscount
				// sums Price, totalNet sums Discount, totalTax sums Width and totalSum sums the
				// Tax field. These go into totals[10], [11], [13], [14] and [3] respectively.
				totalQuantity += lines[i].Quantity;
				totalGross += lines[i].Depth;
				totalDiscount += lines[i].Price;
				totalNet += lines[i].Discount;
				totalTax += lines[i].Width;
				totalSum += lines[i].Tax;
				if (firstLine)
				{
					firstUnit = lines[i].Remark;
					firstLine = false;
				}
				if (firstUnit != lines[i].Remark)
				{
					sameUnit = false;
				}
				// row gets the cells in the same order, so a row always has columnTitles.Count
				// (13) entries. The row loop relies on this when it indexes rows[k][l] with the
				// title index.
				int index = 0;
				string[] row = new string[columnTitles.Count];
				for (int j = 0; j < columnTitles.Count; j++)
				{
					row[index] = cells[j];
					index++;
				}
				rows.Add(row);
			}
			// A summed quantity is shown only when every line shares one Remark. For example,
			// Remarks "a", "a", "b" set sameUnit to false, and totals[9] then shows zero.
			if (!sameUnit)
			{
				totalQuantity = 0.0;
			}
			// The second query is put together from string-table pieces, the kind-specific
			// fieldPrefix and factorId. An unsupported kind leaves the prefix empty here as well.
			query = StringTable.Lookup2(198104) + fieldPrefix + StringTable.Lookup2(423028) + fieldPrefix + StringTable.Lookup2(423466) + fieldPrefix + StringTable.Lookup2(423530) + fieldPrefix + StringTable.Lookup2(423620) + factorId;
			reader = new OleDbCommand(query, DatabaseHelper.MainConnection).ExecuteReader();
			// The result of Read is not checked. The values below come from the first row, so the
			// code expects the factor's record to exist.
			reader.Read();
			double invoiceDiscount = double.Parse(reader[fieldPrefix + StringTable.Lookup2(412688)].ToString());
			double invoiceAddition = double.Parse(reader[fieldPrefix + StringTable.Lookup2(423634)].ToString());
			double invoicePayable = double.Parse(reader[fieldPrefix + StringTable.Lookup2(423644)].ToString());
			// baseAmount reverses the factor-level adjustments. For example, payable 950, discount
			// 100 and addition 50 give 950 + 100 − 50 = 1000.
			double baseAmount = invoicePayable + invoiceDiscount - invoiceAddition;
			reader.Close();
			string discountPercentText = "";
			string additionPercentText = "";
			// The percentage texts are built only when ShowPercent is 2 and the amount is
			// non-zero. Otherwise they stay empty, so the footer lines at the end show just the
			// amount.
			if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
			{
				double discountPercent = 0.0;
				if (invoiceDiscount != 0.0)
				{
					// The discount percent is taken against baseAmount, and the addition percent
					// against baseAmount minus the discount. With the numbers above: 100 × 100 /
					// 1000 = 10, and 50 × 100 / 900 ≈ 5.56.
					discountPercent = invoiceDiscount * 100.0 / baseAmount;
					discountPercentText = StringTable.Lookup2(13670) + ValdaLor.Code.Utils.ToNumberString(discountPercent, false) + StringTable.Lookup2(13678);
				}
				double additionPercent = 0.0;
				if (invoiceAddition != 0.0)
				{
					additionPercent = invoiceAddition * 100.0 / (baseAmount - invoiceDiscount);
					additionPercentText = StringTable.Lookup2(13670) + ValdaLor.Code.Utils.ToNumberString(additionPercent, false) + StringTable.Lookup2(13678);
				}
			}
			// Indices 0–2, 7 and 8 are empty placeholders that keep the later entries at the
			// indices the header, row and footer code reads.
			totals.Add("");
			totals.Add("");
			totals.Add("");
			totals.Add(ValdaLor.Code.Utils.ToNumberString(totalSum, true));
			totals.Add(ValdaLor.Code.Utils.ToNumberString(invoiceDiscount, true) + discountPercentText);
			totals.Add(ValdaLor.Code.Utils.ToNumberString(invoiceAddition, true) + additionPercentText);
			totals.Add(ValdaLor.Code.Utils.ToNumberString(invoicePayable, true));
			totals.Add("");
			totals.Add("");
			// totals[9] is the quantity sum, or zero when the lines have different units. It is
			// formatted without the flag that the money amounts pass, just as the quantity cell
			// is.
			totals.Add(ValdaLor.Code.Utils.ToNumberString(totalQuantity, false));
			totals.Add(ValdaLor.Code.Utils.ToNumberString(totalGross, true));
			totals.Add(ValdaLor.Code.Utils.ToNumberString(totalDiscount, true));
			totals.Add(ValdaLor.Code.Utils.ToNumberString(totalDiscount + invoiceDiscount, true));
			totals.Add(ValdaLor.Code.Utils.ToNumberString(totalNet, true));
			totals.Add(ValdaLor.Code.Utils.ToNumberString(totalTax, true));
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.Lookup2(400734));
			DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
			// columnSpan starts at 1 and grows by one for each single column hidden by a setting
			// other than 2, and by two for a hidden pair in the FactorA4 groups. The reference
			// cell is then widened to fill the space left by the omitted cells. For example,
			// FactorRow and FactorUnit set to 1, everything else 2, and every IsHolidayName test
			// false gives 1 + 1 + 1 = 3.
			int columnSpan = 1;
			if (displayData.FactorRow != 2)
			{
				columnSpan++;
			}
			if (displayData.FactorProductCode != 2)
			{
				columnSpan++;
			}
			if (displayData.FactorCount != 2)
			{
				columnSpan++;
			}
			if (displayData.FactorUnit != 2)
			{
				columnSpan++;
			}
			if (displayData.FactorAmountFi != 2)
			{
				columnSpan++;
			}
			// The start-time column is counted as hidden when its setting isn't 2, or when
			// IsHolidayName is true for both totals[11] and totals[14]. This is the exact negation
			// of the condition under which the header and row loops emit it.
			if (displayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(totals[11]) && PersianDateHelper.IsHolidayName(totals[14])))
			{
				columnSpan++;
			}
			if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(totals[14]))
			{
				columnSpan++;
			}
			// FactorA4 values are handled in pairs: 2/5, 3/6 and 4/7. Each pair governs one
			// optional column (titles 14568, 14498 or 14522) together with the 14582 column, and
			// hiding that pair adds 2. A FactorA4 value outside these pairs adds nothing here.
			if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
			{
				if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(totals[11]))
				{
					columnSpan += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
			{
				if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(totals[11]))
				{
					columnSpan += 2;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
			{
				if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(totals[11]))
				{
					columnSpan += 2;
				}
			}
			stringBuilder.Append(StringTable.Lookup2(46644));
			// Header cells are emitted by matching each title against string-table lookups. A
			// column is written only when its setting is 2 and its IsHolidayName conditions allow
			// it. The reference column is always written and carries columnSpan.
			foreach (string title in columnTitles)
			{
				if (title == StringTable.Lookup2(14420))
				{
					if (displayData.FactorRow == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(416024) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
					}
				}
				else if (title == StringTable.Lookup2(14432))
				{
					if (displayData.FactorProductCode == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(416084) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
					}
				}
				else if (title == StringTable.Lookup2(14388) || title == StringTable.Lookup2(409346) || title == StringTable.Lookup2(171468) || title == StringTable.Lookup2(15208))
				{
					stringBuilder.Append(StringTable.Lookup2(409130) + columnSpan.ToString() + StringTable.Lookup2(416170) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
				}
				else if (title == StringTable.Lookup2(14450) || title == StringTable.Lookup2(15246))
				{
					if (displayData.FactorCount == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
					}
				}
				else if (title == StringTable.Lookup2(14464))
				{
					if (displayData.FactorUnit == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
					}
				}
				else if (title == StringTable.Lookup2(14476))
				{
					if (displayData.FactorAmountFi == 2)
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
					}
				}
				else if (title == StringTable.Lookup2(14550))
				{
					// This condition is the inverse of the one that raised columnSpan, so a column
					// is either emitted here or counted in the span, never both.
					if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(totals[11]) || !PersianDateHelper.IsHolidayName(totals[14])))
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
					}
				}
				else
				{
					// In the fall-through chain, a title in one of the three FactorA4 groups is
					// written or skipped with continue only when its own mode pair is active.
					// Under another mode it falls through, matches none of the later tests, and is
					// left out of the row.
					if (title == StringTable.Lookup2(14568) || title == StringTable.Lookup2(15274))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
						{
							if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(totals[11]))
							{
								continue;
							}
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
							continue;
						}
					}
					if (title == StringTable.Lookup2(14498))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
						{
							if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(totals[11]))
							{
								continue;
							}
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
							continue;
						}
					}
					if (title == StringTable.Lookup2(14522))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
						{
							if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(totals[11]))
							{
								continue;
							}
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
							continue;
						}
					}
					// Title 14582 is shown under whichever FactorA4 pair is active, using the same
					// setting and totals[11] test as that pair's other column. This keeps the two
					// columns of a pair shown or hidden together, matching the +2 in the span.
					if (title == StringTable.Lookup2(14582))
					{
						if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
						{
							if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
							{
								stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
							}
						}
						else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
						{
							if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
							{
								stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
							}
						}
						else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) && (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(totals[11])))
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
						}
					}
					else if (title == ValdaLor.Code.Utils.DisplayData.TaxText)
					{
						if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(totals[14]))
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
						}
					}
					else if (title == StringTable.Lookup2(14618) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(14236))
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(title) + StringTable.Lookup2(46344));
					}
				}
			}
			// Each data row repeats the header's column selection test for test. Any change to a
			// header condition must be made in both loops, or the cells stop lining up under their
			// titles.
			stringBuilder.Append(StringTable.Lookup2(46668));
			for (int k = 0; k < rows.Count; k++)
			{
				stringBuilder.Append(StringTable.Lookup2(46644));
				// The width is taken from rows[0], which is safe because every row has the same
				// length. With no lines, the outer loop does not run, so only the header row is
				// written.
				for (int l = 0; l < rows[0].Length; l++)
				{
					if (columnTitles[l] == StringTable.Lookup2(14420))
					{
						if (displayData.FactorRow == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
						}
					}
					else if (columnTitles[l] == StringTable.Lookup2(14432))
					{
						if (displayData.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
						}
					}
					else if (columnTitles[l] == StringTable.Lookup2(14388) || columnTitles[l] == StringTable.Lookup2(409346) || columnTitles[l] == StringTable.Lookup2(171468) || columnTitles[l] == StringTable.Lookup2(15208))
					{
						// The reference cell in each data row uses the same columnSpan as its
						// header cell, but its span fragment is a different lookup.
						stringBuilder.Append(StringTable.Lookup2(409130) + columnSpan.ToString() + StringTable.Lookup2(46370) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
					}
					else if (columnTitles[l] == StringTable.Lookup2(14450) || columnTitles[l] == StringTable.Lookup2(15246))
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
						}
					}
					else if (columnTitles[l] == StringTable.Lookup2(14464))
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
						}
					}
					else if (columnTitles[l] == StringTable.Lookup2(14476))
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
						}
					}
					else if (columnTitles[l] == StringTable.Lookup2(14550))
					{
						if (displayData.FactorStartTime == 2 && (!PersianDateHelper.IsHolidayName(totals[11]) || !PersianDateHelper.IsHolidayName(totals[14])))
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
						}
					}
					else
					{
						if (columnTitles[l] == StringTable.Lookup2(14568) || columnTitles[l] == StringTable.Lookup2(15274))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
							{
								if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(totals[11]))
								{
									continue;
								}
								stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
								continue;
							}
						}
						if (columnTitles[l] == StringTable.Lookup2(14498))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
							{
								if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(totals[11]))
								{
									continue;
								}
								stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
								continue;
							}
						}
						if (columnTitles[l] == StringTable.Lookup2(14522))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
							{
								if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(totals[11]))
								{
									continue;
								}
								stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
								continue;
							}
						}
						if (columnTitles[l] == StringTable.Lookup2(14582))
						{
							if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
							{
								if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
								{
									stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
								}
							}
							else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
							{
								if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
								{
									stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
								}
							}
							else if ((ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7) && (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(totals[11])))
							{
								stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
							}
						}
						else if (columnTitles[l] == ValdaLor.Code.Utils.DisplayData.TaxText)
						{
							if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(totals[14]))
							{
								stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
							}
						}
						else if (columnTitles[l] == StringTable.Lookup2(14618) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(14236))
						{
							stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.LocalizeDigitsForDisplay(rows[k][l]) + StringTable.Lookup2(46344));
						}
					}
				}
				stringBuilder.Append(StringTable.Lookup2(46668));
			}
			// A footer row is written when the discount or addition total passes the IsHolidayName
			// test negatively, or when any of the quantity, tax, or active FactorA4-group totals
			// would be shown.
			bool hasFooter = false;
			if (!PersianDateHelper.IsHolidayName(totals[4]))
			{
				hasFooter = true;
			}
			if (!PersianDateHelper.IsHolidayName(totals[5]))
			{
				hasFooter = true;
			}
			if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(totals[9]))
			{
				hasFooter = true;
			}
			if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(totals[14]))
			{
				hasFooter = true;
			}
			if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
			{
				if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
				{
					hasFooter = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
			{
				if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
				{
					hasFooter = true;
				}
			}
			else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
			{
				if (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
				{
					hasFooter = true;
				}
			}
			if (hasFooter)
			{
				int footerSpan = 3;
				// footerSpan is the width of the leading label cell. Starting from 3, it grows
				// differently depending on whether the quantity total (totals[9]) gets its own
				// cell. When it does not, a fixed 3 or 4 is added per FactorA4 pair. When it does,
				// one is added for each hidden unit or amount column.
				if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 || PersianDateHelper.IsHolidayName(totals[9]))
				{
					if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
					{
						footerSpan += 3;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
					{
						footerSpan += 4;
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
					{
						footerSpan += 4;
					}
				}
				else
				{
					if (displayData.FactorUnit != 2)
					{
						footerSpan++;
					}
					if (displayData.FactorAmountFi != 2)
					{
						footerSpan++;
					}
					if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
					{
						if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(totals[11]))
						{
							footerSpan++;
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
					{
						if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(totals[11]))
						{
							footerSpan++;
						}
					}
				}
				// These additions follow the same hidden-column conditions used for columnSpan, so
				// the label cell also covers the start-time, tax and FactorA4-group columns that
				// are not shown.
				if (displayData.FactorStartTime != 2 || (PersianDateHelper.IsHolidayName(totals[11]) && PersianDateHelper.IsHolidayName(totals[14])))
				{
					footerSpan++;
				}
				if (displayData.FactorServiceFi != 2 || PersianDateHelper.IsHolidayName(totals[14]))
				{
					footerSpan++;
				}
				if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
				{
					if (displayData.FactorEndTime != 2 || PersianDateHelper.IsHolidayName(totals[11]))
					{
						footerSpan += 2;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
				{
					if (displayData.DiscountUnit != 2 || PersianDateHelper.IsHolidayName(totals[11]))
					{
						footerSpan++;
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
				{
					if (displayData.ShopPrice != 2 || PersianDateHelper.IsHolidayName(totals[11]))
					{
						footerSpan++;
					}
				}
				stringBuilder.Append(StringTable.Lookup2(46644));
				stringBuilder.Append(StringTable.Lookup2(409130) + footerSpan.ToString() + StringTable.Lookup2(423658));
				// When the quantity total is shown, filler fragments follow it. Which filler is
				// chosen (416312, 416200 or 416268) depends on how many of the unit, amount and
				// active group columns are visible, so that the following totals line up under
				// their columns.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !PersianDateHelper.IsHolidayName(totals[9]))
				{
					stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[9]) + StringTable.Lookup2(46344));
					if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(416200));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(416268));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
						{
							stringBuilder.Append(StringTable.Lookup2(416312));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(totals[11])) || (displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(totals[11])))
						{
							stringBuilder.Append(StringTable.Lookup2(416200));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(416268));
						}
					}
					else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
						{
							stringBuilder.Append(StringTable.Lookup2(416312));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(totals[11])) || (displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(totals[11])))
						{
							stringBuilder.Append(StringTable.Lookup2(416200));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.Lookup2(416268));
						}
					}
				}
				// totals[10] is the summed Depth. It is shown under the start-time column's own
				// condition: setting 2, and IsHolidayName false for at least one of totals[11] and
				// totals[14].
				if (displayData.FactorStartTime == 2)
				{
					if (!PersianDateHelper.IsHolidayName(totals[11]) || !PersianDateHelper.IsHolidayName(totals[14]))
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[10]) + StringTable.Lookup2(46344));
					}
				}
				// In mode pair 2/5 the footer shows both totals[11] (summed Price) and totals[13]
				// (summed Discount field), matching that pair's two columns. The 3/6 and 4/7 pairs
				// show only totals[13].
				if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 2 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 5)
				{
					if (displayData.FactorEndTime == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[11]) + StringTable.Lookup2(46344));
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[13]) + StringTable.Lookup2(46344));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 3 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6)
				{
					if (displayData.DiscountUnit == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[13]) + StringTable.Lookup2(46344));
					}
				}
				else if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 4 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
				{
					if (displayData.ShopPrice == 2 && !PersianDateHelper.IsHolidayName(totals[11]))
					{
						stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[13]) + StringTable.Lookup2(46344));
					}
				}
				if (displayData.FactorServiceFi == 2 && !PersianDateHelper.IsHolidayName(totals[14]))
				{
					stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[14]) + StringTable.Lookup2(46344));
				}
				// totals[3], the sum of every line's Tax field, is always the last footer cell. It
				// lines up with the final column, which the header and rows always emit.
				stringBuilder.Append(StringTable.Lookup2(400884) + PersianDateHelper.FormatDisplayNumberSeparated(totals[3]) + StringTable.Lookup2(46344));
				stringBuilder.Append(StringTable.Lookup2(46668));
			}
			// The discount and addition lines after the table appear independently of the footer
			// row, each gated only by its own IsHolidayName test. Both use the currency label and
			// the percentage text built earlier.
			if (!PersianDateHelper.IsHolidayName(totals[4]))
			{
				stringBuilder.Append(StringTable.Lookup2(423704) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(423856) + PersianDateHelper.FormatDisplayNumberSeparated(totals[4]) + StringTable.Lookup2(46620));
			}
			if (!PersianDateHelper.IsHolidayName(totals[5]))
			{
				stringBuilder.Append(StringTable.Lookup2(409560) + ValdaLor.Code.Utils.DisplayData.TaxText + StringTable.Lookup2(13670) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(423856) + PersianDateHelper.FormatDisplayNumberSeparated(totals[5]) + StringTable.Lookup2(46620));
			}
			// The payable line is always written, and it uses LocalizeDigitsForDisplay rather than
			// FormatDisplayNumberSeparated. Its text is the formatted invoicePayable read from the
			// second query.
			stringBuilder.Append(StringTable.Lookup2(423972) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.Lookup2(424056) + PersianDateHelper.LocalizeDigitsForDisplay(totals[6]) + StringTable.Lookup2(46620));
			// The closing fragment is appended last, after every conditional section, so it ends
			// the result whichever sections were included.
			stringBuilder.Append(StringTable.Lookup2(46694));
			return stringBuilder.ToString();
		}
	}
}
