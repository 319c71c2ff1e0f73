/*
 * No user interface is touched: it executes a fixed sequence of parameterless commands from the
 * string table through DatabaseHelper.ExecuteNonQuery2. The commands are gated by edition in the
 * same shape as SaveCloseDate: two always run, one is skipped for Coin, five are skipped for
 * Bourse and Coin, and one more runs only for AS.
 */
using Database.Maintenance;

namespace App.Ledger
{
	internal partial class LedgerService : DatabaseHelper
	{
		public static void ShowSoftwareWarnings()
		{
			// These first two commands run for every edition, before any edition check.
			DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-826427665 ^ -826298309));
			DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(712108258 ^ 712240668));
			if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Coin)
			{
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(~83055647 ^ -82924336));
			}
			if (AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Bourse && AppState.ProgramSettings.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Coin)
			{
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(1655295272 ^ 1655425608));
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(-1725192970 ^ -1725324422));
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(819672858 ^ 819540132));
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585597953));
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(2119356491 ^ 2119227477));
			}
			// The last command is added only for AS, so AS runs all nine.
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				DatabaseHelper.ExecuteNonQuery2(StringTable2.StringTable.Lookup2(1585647607 ^ 1585514425));
			}
		}
	}
}
