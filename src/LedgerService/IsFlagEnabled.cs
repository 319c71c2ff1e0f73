/*
 * Maps a kind number to a fixed true or false answer from a hard-coded table, using the same 1 to
 * 24 numbering as BuildCode. It reads no settings and no database.
 */
using App.Ledger;
using Database.Maintenance;

namespace App.Ledger
{
	internal partial class LedgerService : DatabaseHelper
	{
		public static bool IsFlagEnabled(int kind)
		{
			// Starting at true means any kind outside 1 to 24, including 0 and negative values,
			// falls through the switch and returns true. Kind 2, for example, returns false.
			bool result = true;
			switch (kind)
			{
			case 1:
				result = true;
				break;
			case 2:
				result = false;
				break;
			case 3:
				result = true;
				break;
			case 4:
				result = true;
				break;
			case 5:
				result = false;
				break;
			case 6:
				result = false;
				break;
			case 7:
				result = true;
				break;
			case 8:
				result = false;
				break;
			case 9:
				result = true;
				break;
			case 10:
				result = false;
				break;
			case 11:
				result = true;
				break;
			case 12:
				result = false;
				break;
			case 13:
				result = true;
				break;
			case 14:
				result = false;
				break;
			case 15:
				result = false;
				break;
			case 16:
				result = true;
				break;
			case 17:
				result = true;
				break;
			case 18:
				result = false;
				break;
			case 19:
				result = false;
				break;
			case 20:
				result = true;
				break;
			case 21:
				result = false;
				break;
			case 22:
				result = true;
				break;
			case 23:
				result = false;
				break;
			case 24:
				result = true;
				break;
			}
			return result;
		}
	}
}
