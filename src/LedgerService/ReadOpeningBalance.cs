/*
 * Runs one query on MainConnection, using a different query text when the edition is AS. It
 * returns one value from the first row, or 0 when there is no row or the value is empty.
 */
using App.Ledger;
using Database.Maintenance;
using System.Data.Common;
using System.Data.OleDb;

namespace App.Ledger
{
	internal partial class LedgerService : DatabaseHelper
	{
		public static double ReadOpeningBalance()
		{
			string sqlTxt = StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935219751);
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				sqlTxt = StringTable2.StringTable.Lookup2(1926490467 ^ 1926357065);
			}
			double result = 0.0;
			OleDbDataReader oleDbDataReader = new OleDbCommand(sqlTxt, MainConnection).ExecuteReader();
			if (((DbDataReader)oleDbDataReader).HasRows)
			{
				((DbDataReader)oleDbDataReader).Read();
				if (((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558299701)].ToString() != "")
				{
					// double.Parse follows the current culture and throws on non-numeric text. A
					// database null becomes an empty string and is caught by the check above.
					result = double.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491770376)].ToString());
				}
			}
			((DbDataReader)oleDbDataReader).Close();
			return result;
		}
	}
}
