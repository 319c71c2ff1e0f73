/*
 * Carries amounts for one date into rows dated the next day, in the same read-then-write pattern
 * as ProcessDailyEntries. Here the read query is built from edition-dependent fragments, and only
 * AccountId and Amount are read. Positive and non-positive amounts go to two different
 * five-parameter inserts, each numbered from its own counter seeded by a scalar query. The reader
 * is closed before any insert runs.
 */
using App.Ledger;
using Database.Maintenance;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace App.Ledger
{
	internal partial class LedgerService : DatabaseHelper
	{
		public static void ProcessDailyPayments(DateTime date)
		{
			List<DailyRecord> list = new List<DailyRecord>();
			// Fragments are appended in a fixed order. Finance matches only the first block,
			// Accounting and AccountingPlus match the first two, and AS matches all three. The
			// closing fragment is always added last.
			string sqlText = StringTable2.StringTable.Lookup2(-634888021 ^ -634750191);
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				sqlText += StringTable2.StringTable.Lookup2(~-426912845 ^ 426773766);
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				sqlText += StringTable2.StringTable.Lookup2(~-426912845 ^ 426774458);
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				sqlText += StringTable2.StringTable.Lookup2(-1170450040 ^ -1170313028);
			}
			sqlText += StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560307456);
			OleDbCommand oleDbCommand = new OleDbCommand(sqlText, MainConnection);
			// This is the only parameter of the read query and is bound by position.
			oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(712108258 ^ 712008212), date);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			while (((DbDataReader)oleDbDataReader).Read())
			{
				DailyRecord item = default(DailyRecord);
				// Parsing through ToString throws on a null or non-numeric column, which ends the
				// run before any insert has been executed.
				item.AccountId = int.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080706106)].ToString());
				item.Amount = double.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(-884404408 + -407384555 ^ -1291662463)].ToString());
				list.Add(item);
			}
			((DbDataReader)oleDbDataReader).Close();
			int num = 0;
			try
			{
				// A failing query or int cast is swallowed, leaving the counter at 0, so the first
				// insert in that group gets 1.
				num = (int)DatabaseHelper.ExecuteScalar2(StringTable2.StringTable.Lookup2(1418345285 + -1906453591 ^ -487972390));
			}
			catch
			{
			}
			int num2 = 0;
			try
			{
				num2 = (int)DatabaseHelper.ExecuteScalar2(StringTable2.StringTable.Lookup2(-466206838 ^ -466350078));
			}
			catch
			{
			}
			for (int i = 0; i < list.Count; i++)
			{
				// Amounts of exactly zero take the else branch.
				if (list[i].Amount > 0.0)
				{
					num++;
					// sqlText is reused for the insert text, because the read query is no longer
					// needed once the reader is closed.
					sqlText = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491295406);
					OleDbCommand oleDbCommand2 = new OleDbCommand(sqlText, MainConnection);
					// OleDb binds parameters by position. This order (counter, account, date,
					// amount, fixed value) differs from the one in ProcessDailyEntries and must
					// match this command's placeholders.
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1984809768 ^ 1984952854), num);
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97192560), list[i].AccountId);
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~-426912845 ^ 426777876), date.AddDays(1.0));
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~1937898827 ^ -1938017342), list[i].Amount);
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491774400), StringTable2.StringTable.Lookup2(347806221 + -1436245487 ^ -1088576174));
					oleDbCommand2.ExecuteNonQuery();
				}
				else
				{
					// Counters grow independently: with seeds 10 and 3, the first positive record
					// gets 11 and the first non-positive record gets 4.
					num2++;
					sqlText = StringTable2.StringTable.Lookup2(1073497069 ^ 1073640025);
					OleDbCommand oleDbCommand3 = new OleDbCommand(sqlText, MainConnection);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1038698295 ^ 1038841293), num2);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1255741211 ^ -1255871747), list[i].AccountId);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-575178223 ^ -575321855), date.AddDays(1.0));
					// Negation turns a non-positive amount into a non-negative one, so -80.0 is
					// stored as 80.0.
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125828740), list[i].Amount * -1.0);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415391356), StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291664367));
					oleDbCommand3.ExecuteNonQuery();
				}
			}
		}
	}
}
