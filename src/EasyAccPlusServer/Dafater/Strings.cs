/*
 * Persian captions and messages for the subsidiary ledger report, kept as public static string
 * fields.
 */
namespace EasyAccPlusServer.Dafater
{
	// Captions and messages of the subsidiary ledger report (DaftarMoeenReportForm).
	internal static class Strings
	{
		public static string AllGaneralVoucher = "همه اسناد";

		public static string AllPerson = "همه حساب ها";

		/// <summary>
		/// Holds the caption for the balance brought forward from before, not a form title.
		/// </summary>
		public static string GeneralVoucherForm = "مانده از قبل";

		public static string AccSpeaker = "دفتر معین";

		/// <summary>
		/// Message for an Excel export with no rows; the next field covers PDF.
		/// </summary>
		public static string NoRowForExport = "داده ای برای انتقال به اکسل وجود ندارد";

		public static string NoRowForPrint = "داده ای برای انتقال به فایل PDF وجود ندارد";
	}
}
