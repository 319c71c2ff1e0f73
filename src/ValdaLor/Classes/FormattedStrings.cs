namespace ValdaLor.Classes
{
	// Captions the journal report (DaftarRooznamehReportForm) puts in its title and column heads.
	public static class FormattedStrings
	{
		public static string FromDate = " از تاریخ ";

		public static string ToDate = " تا تاریخ ";

		public static string Growth = "بستانکار";

		public static string Decrease = "بدهکار";
	}
}
