/*
 * Both methods read one shared HijriCalendar and index the Arabic name arrays with its results.
 */
using System;
using System.Globalization;

namespace ValdaLor.Classes
{
    // The Hijri (qamari) date of a day, through the framework's HijriCalendar: its weekday and its long date.
    public static class Zaman
    {
        private static readonly HijriCalendar calendar = new HijriCalendar();
        private static readonly string[] days = { "الاحد", "الاثنین", "الثلاثاء", "الاربعاء", "الخمیس", "الجمعه", "السبت" };
        private static readonly string[] months = { "محرم", "صفر", "ربیع الاول", "ربیع الثانی", "جمادی الاول", "جمادی الثانی", "رجب", "شعبان", "رمضان", "شوال", "ذی القعده", "ذی الحجه" };

        public static string GetQamariDay(DateTime date)
        {
            // DayOfWeek counts from Sunday as 0, matching the array's order.
            return days[(int)calendar.GetDayOfWeek(date)];
        }

        public static string GetLongQamariDate(DateTime date)
        {
            // GetMonth is 1-based, hence the −1; day 5 of month 9 reads "5 رمضان" followed by the
            // year.
            return calendar.GetDayOfMonth(date) + " " + months[calendar.GetMonth(date) - 1] + " " + calendar.GetYear(date);
        }
    }
}
