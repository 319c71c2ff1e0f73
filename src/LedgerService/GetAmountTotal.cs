/*
 * Builds command text from string-table fragments chosen by the selected software edition and runs
 * it on the shared MainConnection. It returns one number read from the first row, or 0 when there
 * are no rows or that value is empty.
 */
using App.Ledger;
using Database.Maintenance;
using System.Data.Common;
using System.Data.OleDb;

namespace App.Ledger
{
	internal partial class LedgerService : DatabaseHelper
	{
		public static double GetAmountTotal(int id)
		{
			// text is the fragment placed just before the id. An id of -1 swaps in a different
			// fragment and sends 0 as the id.
			string text = StringTable2.StringTable.Lookup2(-466206838 ^ -466127266);
			if (id == -1)
			{
				text = StringTable2.StringTable.Lookup2(545179590 ^ 545213096);
				id = 0;
			}
			double result = 0.0;
			string text2 = StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491774794);
			// Fragments are appended in this fixed order, and several editions match more than one
			// block. AS matches every block, though the third one also depends on text. Reordering
			// or merging these blocks changes the command text.
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				text2 += StringTable2.StringTable.Lookup2(1878420041 ^ 1878285455);
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				text2 += StringTable2.StringTable.Lookup2(2083407048 ^ 2083290390);
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan || AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				// Appends its fragment only when text equals this particular table entry, so
				// whether it is added depends on which fragment the id test picked.
				if (text == StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309023796))
				{
					text2 += StringTable2.StringTable.Lookup2(930200866 ^ 930317022);
				}
			}
			if (AppState.ProgramSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
			{
				text2 += StringTable2.StringTable.Lookup2(1107389721 ^ 1107505035);
			}
			// The id is joined into the command text through ToString, so the command carries no
			// parameters.
			text2 = text2 + StringTable2.StringTable.Lookup2(1334450061 ^ 1334334515) + text + id.ToString();
			OleDbDataReader oleDbDataReader = new OleDbCommand(text2, MainConnection).ExecuteReader();
			if (((DbDataReader)oleDbDataReader).HasRows)
			{
				((DbDataReader)oleDbDataReader).Read();
				// A database null converts to an empty string and leaves result at 0. Any other
				// text goes to double.Parse, which uses the current culture and throws on
				// non-numeric input.
				if (((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491527032)].ToString() != "")
				{
					result = double.Parse(((DbDataReader)oleDbDataReader)[StringTable2.StringTable.Lookup2(-826427665 ^ -826507855)].ToString());
				}
			}
			((DbDataReader)oleDbDataReader).Close();
			// The reader is closed before returning, so MainConnection is free for the next
			// command.
			return result;
		}
	}
}
