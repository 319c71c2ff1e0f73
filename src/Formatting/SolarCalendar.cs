using System;
using PersianDateUtilities;

// The Persian (solar) date of a day under the second obfuscation family's names, as ZamanForm calls them.
internal static class Formatting
{
    internal static class SolarCalendar
    {
        // The Persian weekday.
        public static string vTJgKu6kPY(DateTime date) => PersianDateHelper.GetPersianDayName(date);

        // The long Persian date: day, month name, year.
        public static string EDJgGQxaZo(DateTime date) => PersianDateHelper.FormatLongPersianDate(date);
    }
}
