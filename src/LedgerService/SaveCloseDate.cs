/*
 * Runs a series of commands on MainConnection, each taking the same date as its only parameter,
 * with the set chosen by the selected edition. The first two always run. Coin runs only those two,
 * Bourse adds a third, other editions run eight, and AS runs all nine. Commands execute one after
 * another in this order.
 */
using App.Ledger;
using Database.Maintenance;
using System;
using System.Data.Common;
using System.Data.OleDb;

namespace App.Ledger
{
	internal partial class LedgerService : DatabaseHelper
	{
		public static void SaveCloseDate(DateTime date)
		{
			// Each command executes immediately, so if a later command throws, the earlier ones
			// have already run.
			OleDbCommand oleDbCommand = new OleDbCommand(StringTable2.StringTable.Lookup2(994077217 ^ 994207561), MainConnection);
			oleDbCommand.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(545179590 ^ 545213744), date);
			oleDbCommand.ExecuteNonQuery();
			OleDbCommand oleDbCommand2 = new OleDbCommand(StringTable2.StringTable.Lookup2(994077217 ^ 994207713), MainConnection);
			oleDbCommand2.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-328072437 ^ -327972355), date);
			oleDbCommand2.ExecuteNonQuery();
			// Skipped only for Coin; Bourse and every other edition run this command.
			if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Coin)
			{
				OleDbCommand oleDbCommand3 = new OleDbCommand(StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080704156), MainConnection);
				oleDbCommand3.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(1107389721 ^ 1107355631), date);
				oleDbCommand3.ExecuteNonQuery();
			}
			// Bourse and Coin both skip these five commands. Every other edition runs them in this
			// order.
			if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Bourse && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Coin)
			{
				OleDbCommand oleDbCommand4 = new OleDbCommand(StringTable2.StringTable.Lookup2(244919069 ^ 245048721), MainConnection);
				oleDbCommand4.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455739657), date);
				oleDbCommand4.ExecuteNonQuery();
				OleDbCommand oleDbCommand5 = new OleDbCommand(StringTable2.StringTable.Lookup2(930200866 ^ 930329546), MainConnection);
				oleDbCommand5.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(994077217 ^ 994173143), date);
				oleDbCommand5.ExecuteNonQuery();
				OleDbCommand oleDbCommand6 = new OleDbCommand(StringTable2.StringTable.Lookup2(-1761139742 ^ -1761268558), MainConnection);
				oleDbCommand6.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-1332624635 ^ -1332721165), date);
				oleDbCommand6.ExecuteNonQuery();
				OleDbCommand oleDbCommand7 = new OleDbCommand(StringTable2.StringTable.Lookup2(1883453594 ^ 1883322166), MainConnection);
				oleDbCommand7.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(~1660557078 ^ -1660657121), date);
				oleDbCommand7.ExecuteNonQuery();
				OleDbCommand oleDbCommand8 = new OleDbCommand(StringTable2.StringTable.Lookup2(-1366920404 ^ -1367055564), MainConnection);
				oleDbCommand8.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(889421835 ^ 889326333), date);
				oleDbCommand8.ExecuteNonQuery();
			}
			// Only AS reaches this ninth command, after all the others.
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				OleDbCommand oleDbCommand9 = new OleDbCommand(StringTable2.StringTable.Lookup2(-1170450040 ^ -1170322956), MainConnection);
				oleDbCommand9.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-466206838 ^ -466111108), date);
				oleDbCommand9.ExecuteNonQuery();
			}
		}
	}
}
