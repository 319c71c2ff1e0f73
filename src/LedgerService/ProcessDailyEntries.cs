/*
 * Reads every row of a date-filtered query into a list of DailyRecord values and closes the
 * reader, then writes one row per record on the same connection. Positive and non-positive amounts
 * go to two different insert commands. Each command has its own running counter, seeded from a
 * scalar query, and every written row is dated the day after date. The write loop starts only
 * after the reader is closed, so no command runs while it is open.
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
		/// <summary>
		/// Carries one row from the read phase to the write phase. This method fills AccountId,
		/// BranchId, Sequence and Amount, and ProcessDailyPayments fills only AccountId and Amount.
		/// All other fields stay at their defaults.
		/// </summary>
		private struct DailyRecord
		{
			public int AccountId;

			public int BranchId;

			public int Sequence;

			public double Amount;

			public int Quantity;

			public double Discount;

			public int Penalty;

			public double Fee;

			public int Reference;

			public double Adjustment;
		}

		public static void ProcessDailyEntries(DateTime date)
		{
			List<DailyRecord> list = new List<DailyRecord>();
			OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1567588819), MainConnection);
			// OleDb binds parameters by position, not by name, so the order in which they are
			// added must match the placeholders in the command text.
			oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761171180), date);
			OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			while (((DbDataReader)oleDbDataReader).Read())
			{
				DailyRecord item = default(DailyRecord);
				// Each column goes through ToString and is then parsed, so a null or non-numeric
				// value throws. That stops the run during reading, before any row is written.
				item.AccountId = int.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(-1491780984 ^ -1491649530)].ToString());
				item.BranchId = int.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309072238)].ToString());
				item.Sequence = int.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(774739892 ^ 774865274)].ToString());
				item.Amount = double.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(1984809768 ^ 1984945652)].ToString());
				list.Add(item);
			}
			((DbDataReader)oleDbDataReader).Close();
			int num = 0;
			try
			{
				// Any exception from the query or from the direct int cast is swallowed, which
				// leaves the counter at 0 so numbering starts at 1.
				num = (int)DatabaseHelper.ExecuteScalar2(StringTable2.StringTable.Lookup2(380356943 ^ 380231611));
			}
			catch
			{
			}
			int num2 = 0;
			try
			{
				num2 = (int)DatabaseHelper.ExecuteScalar2(StringTable2.StringTable.Lookup2(-2012406903 ^ -2012279631));
			}
			catch
			{
			}
			for (int i = 0; i < list.Count; i++)
			{
				// Zero is not positive, so zero amounts go to the second command.
				if (list[i].Amount > 0.0)
				{
					// The counter is incremented before use: a seed of 41 gives 42 to the first
					// positive record, 43 to the next, and so on.
					num++;
					OleDbCommand oleDbCommand2 = new OleDbCommand(StringTable2.StringTable.Lookup2(930200866 ^ 930327210), MainConnection);
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(387941899 ^ 387817213), num);
					// Rows are stamped with the day after the processed date.
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-186128797 ^ -186253461), date.AddDays(1.0));
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1249911370 ^ 1250041938), list[i].AccountId);
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(994077217 ^ 994210623), list[i].Amount);
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(357530169 ^ 357393167), StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415381618));
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308970638), list[i].Sequence);
					oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660656203), list[i].BranchId);
					// Each insert runs on its own, so if a later insert throws, the earlier ones
					// have already been executed.
					oleDbCommand2.ExecuteNonQuery();
				}
				else
				{
					num2++;
					OleDbCommand oleDbCommand3 = new OleDbCommand(StringTable2.StringTable.Lookup2(1078350760 ^ 1078217256), MainConnection);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(348852848 ^ 348719424), num2);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(994077217 ^ 994210153), date.AddDays(1.0));
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~1950041113 ^ -1949910530), list[i].AccountId);
					// The amount is negated, so this command receives a non-negative value; for
					// example, -250.0 becomes 250.0.
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1125710762 ^ -1125834958), list[i].Amount * -1.0);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~1736524703 ^ -1736661022), StringTable2.StringTable.Lookup2(~-426912845 ^ 426784000));
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(867187413 ^ 867311947), list[i].Sequence);
					oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1418345285 + -1906453591 ^ -488012878), list[i].BranchId);
					oleDbCommand3.ExecuteNonQuery();
				}
			}
		}
	}
}
