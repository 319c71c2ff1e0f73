/*
 * Static helpers that turn Gregorian DateTime values into Persian calendar parts and back, format
 * those parts, swap between Latin and Persian digit characters, and spell numbers out as words.
 * Every visible label, separator and format pattern comes from StringTable2.StringTable.Lookup2,
 * keyed by integers computed inline. Display choices come from the shared settings
 * ValdaLor.Code.Utils.DisplayData.NumberLanguage, DateLanguage and FormatMoney, so results change
 * when those settings change. Number spelling flows from NumberToWords(double) to
 * NumberToWords(string), then to ConvertThreeDigitGroupToWords, which joins
 * ConvertLeadingDigitToWords and ConvertTwoDigitsToWords. Packed integer keys from
 * GetPersianYearMonthKey and the season keys are what FormatPersianMonth, FormatSeason and
 * FormatQuarter split apart again.
 */
using System;
using System.Globalization;

namespace PersianDateUtilities
{
    /// <summary>
    /// Holds no fields, and each method builds its own PersianCalendar, so calls share no state
    /// except the DisplayData settings they read.
    /// </summary>
    public class PersianDateHelper
    {
        /// <summary>
        /// Builds a day–month name–year text for the Persian date that falls on the given DateTime,
        /// with a table separator between each part.
        /// </summary>
        public static string FormatLongPersianDate(DateTime date)
        {
            // Reading the Persian year, month and day from this calendar is what turns the
            // Gregorian DateTime into Persian parts.
            PersianCalendar calendar = new PersianCalendar();
            // Year, month and day are rendered without padding, so month 5 becomes "5", which is
            // the form MonthNumberToName's branches must match.
            string year = calendar.GetYear(date).ToString();
            string month = calendar.GetMonth(date).ToString();
            string day = calendar.GetDayOfMonth(date).ToString();
            // An unmatched month yields an empty name, leaving the two separators side by side.
            return day + StringTable2.StringTable.Lookup2(691132387 ^ 691142585) + MonthNumberToName(month) + StringTable2.StringTable.Lookup2(-1517188674 ^ -1517182492) + year;
        }

        /// <summary>
        /// Expects a packed integer whose last two decimal digits hold the month and whose
        /// remaining digits hold the year, and returns the alternate month name followed by the
        /// year.
        /// </summary>
        public static string FormatGregorianMonth(int number)
        {
            // Integer division drops the month, e.g. 140105 / 100 = 1401.
            int i = number / 100;

            // The remainder is rendered unpadded, e.g. 140105 % 100 = 5 gives "5". A remainder
            // above 12 matches no branch, so the name part is empty.
            return MonthNumberToAlternateName((number % 100).ToString()) + StringTable2.StringTable.Lookup2(1442047641 ^ 1442041539) + i.ToString();
        }

        /// <summary>
        /// Splits a packed year-and-quarter integer on its last decimal digit: 14013 gives quarter
        /// digit "3" and year 1401.
        /// </summary>
        public static string FormatQuarter(int number)
        {
            // Any year digits above the last digit go to the year, so a value below 10 gives year
            // 0.
            int i = number / 10;

            // QuarterName returns an empty string for a digit that has no branch, leaving only the
            // separator and the year.
            return QuarterName((number % 10).ToString()) + StringTable2.StringTable.Lookup2(1728190951 ^ 1728197053) + i.ToString();
        }
        /// <summary>
        /// Same split as FormatGregorianMonth, but the month is named by MonthNumberToName. Its
        /// input matches the shape GetPersianYearMonthKey produces when that key's month part is
        /// two digits.
        /// </summary>
        public static string FormatPersianMonth(int number)
        {
            // Division by 100 assumes the month occupies exactly the last two decimal digits of
            // the packed value.
            int i = number / 100;
            // Negative inputs give negative remainders such as "-5", which match no branch.
            return MonthNumberToName((number % 100).ToString()) + StringTable2.StringTable.Lookup2(-1725192970 ^ -1725199188) + i.ToString();
        }

        /// <summary>
        /// Splits a packed year-and-season integer like FormatQuarter, but names the last digit
        /// with SeasonName. It pairs with keys built from a year followed by a one-character season
        /// code.
        /// </summary>
        public static string FormatSeason(int number)
        {
            // Only the final decimal digit is treated as the season, so a season code of more than
            // one digit would be split wrongly.
            int i = number / 10;

            // Reuses the same separator key as FormatQuarter, so the two outputs share one layout.
            return SeasonName((number % 10).ToString()) + StringTable2.StringTable.Lookup2(1728190951 ^ 1728197053) + i.ToString();
        }

        /// <summary>
        /// Returns the Persian year, month and day as numbers joined by two table separators, with
        /// month and day rendered through table format strings.
        /// </summary>
        public static string FormatPersianDateNumeric(DateTime date)
        {
            // A new calendar per call keeps the method free of shared state.
            PersianCalendar calendar = new PersianCalendar();
            string year = calendar.GetYear(date).ToString();
            // Month and day each take their format string from the table; the shape of the output
            // depends on what those patterns produce.
            string month = calendar.GetMonth(date).ToString(StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491172168));
            string day = calendar.GetDayOfMonth(date).ToString(StringTable2.StringTable.Lookup2(742088190 ^ 742086092));
            // The year is rendered unformatted, so its digit count is whatever GetYear returns.
            return year + StringTable2.StringTable.Lookup2(-1627274707 << 2 ^ 2080496442) + month + StringTable2.StringTable.Lookup2(~83055647 ^ -83199890) + day;
        }

        /// <summary>
        /// Maps a month-number string to a name by comparing it with table strings in order,
        /// returning the first match's name. The first nine branches each accept either of two
        /// strings and the last three accept only one. Any other input, null included, returns an
        /// empty string.
        /// </summary>
        public static string MonthNumberToName(string monthNumber)
        {
            // An empty default means callers cannot tell an unknown month from a blank name.
            string result = "";
            if (monthNumber == StringTable2.StringTable.Lookup2(1728190951 ^ 1728187347) || monthNumber == StringTable2.StringTable.Lookup2(~1950041113 ^ -1949963982))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491867594);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-2070451564 ^ -2070448448) || monthNumber == StringTable2.StringTable.Lookup2(1073497069 ^ 1073549633))
            {
                result = StringTable2.StringTable.Lookup2(-1455774207 ^ -1455655727);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1309100940) || monthNumber == StringTable2.StringTable.Lookup2(421746434 ^ 421659982))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672571103);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-826427665 ^ -826430873) || monthNumber == StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488022254))
            {
                result = StringTable2.StringTable.Lookup2(-1761139742 ^ -1761480432);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476261943) || monthNumber == StringTable2.StringTable.Lookup2(~1937898827 ^ -1937813392))
            {
                result = StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491455190);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(930200866 ^ 930193890) || monthNumber == StringTable2.StringTable.Lookup2(-764666117 ^ -764588577))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560029884);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672980199) || monthNumber == StringTable2.StringTable.Lookup2(-1199303703 ^ -1199226131))
            {
                result = StringTable2.StringTable.Lookup2(867187413 ^ 867625423);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-1517188674 ^ -1517185722) || monthNumber == StringTable2.StringTable.Lookup2(387941899 ^ 387897263))
            {
                result = StringTable2.StringTable.Lookup2(-466206838 ^ -466555730);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(~-426912845 ^ 426914136) || monthNumber == StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332687269))
            {
                result = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012493639);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-2012406903 ^ -2012408461))
            {
                result = StringTable2.StringTable.Lookup2(742088190 ^ 742231748);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(1728190951 ^ 1728190181))
            {
                result = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909274727);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(1073497069 ^ 1073499367))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725073480);
            }
            // Comparison uses string equality, so input must match a table key exactly, with no
            // trimming.
            return result;
        }

        /// <summary>
        /// Same lookup shape as MonthNumberToName: nine branches with two accepted strings each,
        /// three with one. It returns a different table string per month and an empty string for
        /// anything unmatched.
        /// </summary>
        public static string MonthNumberToAlternateName(string monthNumber)
        {
            // Stays empty when no branch matches, e.g. for "13" or null.
            string result = "";
            // Branches are tested top to bottom and the first match wins, so the order matters
            // only if two keys were ever equal.
            if (monthNumber == StringTable2.StringTable.Lookup2(930200866 ^ 930197270) || monthNumber == StringTable2.StringTable.Lookup2(~1736524703 ^ -1736446284))
            {
                result = StringTable2.StringTable.Lookup2(-2070451564 ^ -2070824704);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(2119356491 ^ 2119355423) || monthNumber == StringTable2.StringTable.Lookup2(-1125710762 ^ -1125755142))
            {
                result = StringTable2.StringTable.Lookup2(1883453594 ^ 1883630396);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-1761139742 ^ -1761132658) || monthNumber == StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672931447))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634473711);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353947672) || monthNumber == StringTable2.StringTable.Lookup2(-442758292 << 4 ^ 1505879868))
            {
                result = StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850482025);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-1420702437 << 6 ^ -730637724) || monthNumber == StringTable2.StringTable.Lookup2(-794325316 ^ -794370952))
            {
                result = StringTable2.StringTable.Lookup2(-671886171 ^ -671807629);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(1078350760 ^ 1078349672) || monthNumber == StringTable2.StringTable.Lookup2(380356943 ^ 380279403))
            {
                result = StringTable2.StringTable.Lookup2(-1125710762 ^ -1126049866);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-118033059 ^ -118036095) || monthNumber == StringTable2.StringTable.Lookup2(-1834888706 ^ -1834974982))
            {
                result = StringTable2.StringTable.Lookup2(-1116577348 ^ -1116425648);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(-1532040164 ^ -1532038940) || monthNumber == StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982077852))
            {
                result = StringTable2.StringTable.Lookup2(930200866 ^ 930574042);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(65346761 >> 1 ^ 32674672) || monthNumber == StringTable2.StringTable.Lookup2(1883453594 ^ 1883387332))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487662874);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149076669))
            {
                result = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012491881);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(691132387 ^ 691132641))
            {
                result = StringTable2.StringTable.Lookup2(1728190951 ^ 1728368087);
            }
            else if (monthNumber == StringTable2.StringTable.Lookup2(1146942448 ^ 1146944762))
            {
                result = StringTable2.StringTable.Lookup2(-442908773 ^ -442536993);
            }
            // The result is empty unless exactly one branch matched.
            return result;
        }

        /// <summary>
        /// Maps a single season digit to a table name through four exact-match branches. Any other
        /// digit or string returns empty, so FormatSeason then shows only the separator and the
        /// year.
        /// </summary>
        public static string SeasonName(string digit)
        {
            string result = "";
            // The branches compare whole strings, so "1 " with a trailing space would not match.
            if (digit == StringTable2.StringTable.Lookup2(unchecked(-(1326812496)) ^ -1326817148))
            {
                result = StringTable2.StringTable.Lookup2(-764666117 ^ -764753245);
            }
            else if (digit == StringTable2.StringTable.Lookup2(1728190951 ^ 1728185779))
            {
                result = StringTable2.StringTable.Lookup2(-118033059 ^ -118480583);
            }
            else if (digit == StringTable2.StringTable.Lookup2(~1660557078 ^ -1660554107))
            {
                result = StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935523883);
            }
            else if (digit == StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844894912))
            {
                result = StringTable2.StringTable.Lookup2(297763347 ^ 297358999);
            }
            // Nothing is thrown for unknown input; an empty string comes back.
            return result;
        }

        /// <summary>
        /// Four-branch lookup that turns a quarter digit into a table name, returning empty for
        /// anything else. FormatQuarter passes it the last decimal digit of its packed argument.
        /// </summary>
        public static string QuarterName(string digit)
        {
            string result = "";
            // The digit is compared as a string, so the caller must convert it with ToString
            // before the call.
            if (digit == StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332621007))
            {
                result = StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190611742);
            }
            else if (digit == StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133726340))
            {
                result = StringTable2.StringTable.Lookup2(-1334629016 ^ -1334445580);
            }
            else if (digit == StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291796175))
            {
                result = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937482203);
            }
            else if (digit == StringTable2.StringTable.Lookup2(-607325066 ^ -607328002))
            {
                result = StringTable2.StringTable.Lookup2(1883453594 ^ 1883630646);
            }
            // An empty result signals that no branch matched.
            return result;
        }

        /// <summary>
        /// Reverses a month name into its number, 1 to 12, by testing table names in order. Any
        /// unmatched name, null included, also returns 1, so callers cannot tell month one from a
        /// failed lookup.
        /// </summary>
        public static int MonthNameToNumber(string monthName)
        {
            // Each test returns at once on a match, so later names are compared only when earlier
            // ones fail.
            if (monthName == StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476438573))
                return 1;
            if (monthName == StringTable2.StringTable.Lookup2(1655295272 ^ 1655644152))
                return 2;
            if (monthName == StringTable2.StringTable.Lookup2(-2010080951 ^ -2009707603))
                return 3;
            if (monthName == StringTable2.StringTable.Lookup2(889421835 ^ 889541369))
                return 4;
            if (monthName == StringTable2.StringTable.Lookup2(1926490467 ^ 1926577055))
                return 5;
            if (monthName == StringTable2.StringTable.Lookup2(1038698295 ^ 1039111229))
                return 6;
            if (monthName == StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634473551))
                return 7;
            if (monthName == StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31810017))
                return 8;
            if (monthName == StringTable2.StringTable.Lookup2(-607325066 ^ -607508666))
                return 9;
            if (monthName == StringTable2.StringTable.Lookup2(691132387 ^ 691471577))
                return 10;
            if (monthName == StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107803739))
                return 11;
            if (monthName == StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107803735))
                return 12;
            // This fallback makes every input produce a valid month number.
            return 1;
        }

        /// <summary>
        /// Picks a table name for the weekday of the DateTime. DayOfWeek uses the Gregorian
        /// weekday, which does not depend on the calendar, so the same date always gets the same
        /// name.
        /// </summary>
        public static string GetPersianDayName(DateTime date)
        {
            string result = "";
            // All seven DayOfWeek values have a case, so the empty default is reached only for an
            // out-of-range enum value.
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    result = StringTable2.StringTable.Lookup2(1146942448 ^ 1146758980);
                    break;
                case DayOfWeek.Monday:
                    result = StringTable2.StringTable.Lookup2(-2056243023 ^ -2055803791);
                    break;
                case DayOfWeek.Saturday:
                    result = StringTable2.StringTable.Lookup2(889421835 ^ 889541851);
                    break;
                case DayOfWeek.Sunday:
                    result = StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491866028);
                    break;
                case DayOfWeek.Thursday:
                    result = StringTable2.StringTable.Lookup2(1249911370 ^ 1250358950);
                    break;
                case DayOfWeek.Tuesday:
                    result = StringTable2.StringTable.Lookup2(-442908773 ^ -442537115);
                    break;
                case DayOfWeek.Wednesday:
                    result = StringTable2.StringTable.Lookup2(561009114 ^ 561415370);
                    break;
            }
            // Cases are listed out of weekday order; each assigns its own name, so the order has
            // no effect.
            return result;

        }

        #region Culture

        /// <summary>
        /// Converts digits to the script chosen by DisplayData.NumberLanguage and swaps the
        /// separator to match: value 1 gives Latin digits with '/' turned into '.', any other value
        /// gives Persian digits with '.' turned into '/'.
        /// </summary>
        public static string FormatDisplayNumberSeparated(string text)
        {
            // Any NumberLanguage value other than 1 takes the Persian branch.
            if (ValdaLor.Code.Utils.DisplayData.NumberLanguage == 1)
            {
                // Digits are converted before the separator is replaced; the two steps touch
                // different characters, so their order does not change the result.
                return ToLatinDigits(text).Replace('/', '.');
            }
            else
            {
                // Example: "12.5" becomes the Persian digits for 1, 2 and 5 with '/' in place of
                // '.'.
                return ToPersianDigits(text).Replace('.', '/');
            }
        }

        /// <summary>
        /// Same digit-script switch as FormatDisplayNumberSeparated, but punctuation is left alone.
        /// </summary>
        public static string LocalizeDigitsForDisplay(string text)
        {
            // The setting is read on every call, so a change takes effect at once.
            if (ValdaLor.Code.Utils.DisplayData.NumberLanguage == 1)
            {
                return ToLatinDigits(text);
            }
            else
            {
                return ToPersianDigits(text);
            }
        }


        /// <summary>
        /// Chooses between a Gregorian rendering and the Persian numeric form based on
        /// DisplayData.DateLanguage.
        /// </summary>
        public static string FormatDateForDisplay(DateTime date)
        {
            // Value 1 selects the Gregorian rendering; every other value selects the Persian one.
            if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
            {
                // DateTime.ToString uses the current thread culture with the table pattern, so its
                // output can vary by culture.
                return date.ToString(StringTable2.StringTable.Lookup2(347806221 + -1436245487 ^ -1088482666));
            }
            else
            {
                // Falls back to the Persian year, month and day joined by table separators.
                return FormatPersianDateNumeric(date);
            }
        }

        /// <summary>
        /// With DateLanguage 1 it returns a single pattern render. Otherwise it joins a render with
        /// a second pattern, a table separator and the Persian numeric date.
        /// </summary>
        public static string FormatDateWithTextualFallback(DateTime date)
        {
            // Uses a different table pattern than FormatDateForDisplay for the same setting value.
            if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
            {
                return date.ToString(StringTable2.StringTable.Lookup2(-664621423 ^ -664503371));
            }
            else
            {
                // The first part uses DateTime.ToString and so follows the current culture; the
                // part after the separator is always the Persian calendar date.
                return date.ToString(StringTable2.StringTable.Lookup2(unchecked(-(-994077217)) ^ 994107263)) + StringTable2.StringTable.Lookup2(1585647607 ^ 1585653677) + FormatPersianDateNumeric(date);
            }
        }

        /// <summary>
        /// Ignores the display settings and always applies one table format pattern under the
        /// current culture.
        /// </summary>
        public static string FormatDateWithFixedPattern(DateTime date)
        {
            // The same DateTime gives the same string only while the thread culture stays the
            // same.
            return date.ToString(StringTable2.StringTable.Lookup2(1642814435 ^ 1642852029));
        }

        /// <summary>
        /// Shifts each ASCII digit by 1728 code points into the range 1776 to 1785, the Unicode
        /// Extended Arabic-Indic digits, and copies every other character unchanged. Null or empty
        /// input returns an empty string.
        /// </summary>
        public static string ToPersianDigits(string text)
        {
            // The guard returns "" rather than null, so callers can keep chaining string methods.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            // The result is built by repeated concatenation, which allocates a new string for each
            // character.
            string result = "";
            foreach (char ch in text)
            {
                // Only '0' through '9' are shifted; digits already in the Persian range and other
                // scripts pass through unchanged.
                if (ch >= '0' && ch <= '9')
                {
                    // Example: '0' is 48, and 48 + 1728 = 1776; '9' is 57, which gives 1785.
                    result += ((char)(ch + 1728)).ToString();
                }
                else
                {
                    // Letters, separators and spaces keep their position, so "12:30" keeps its
                    // colon.
                    result += ch.ToString();
                }
            }
            // The output has the same length as the input, since each character maps to exactly
            // one.
            return result;
        }

        /// <summary>
        /// Single-character form of ToPersianDigits using the same 1728 offset.
        /// </summary>
        public static char ToPersianDigit(char ch)
        {
            if (ch >= '0' && ch <= '9')
            {
                // Example: '5' (53) becomes 1781.
                return (char)(ch + 1728);
            }
            return ch;
        }

        /// <summary>
        /// Inverse of ToPersianDigits: characters 1776 to 1785 are shifted down by 1728 to '0'
        /// through '9', and all others are copied. Null or empty input returns "".
        /// </summary>
        public static string ToLatinDigits(string text)
        {
            // Matches ToPersianDigits in returning an empty string instead of null.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            string result = "";
            foreach (char ch in text)
            {
                // The bounds are code points, so Arabic-Indic digits outside this exact range are
                // not converted.
                if (ch >= 1776 && ch <= 1785)
                {
                    // Example: 1779 - 1728 = 51, which is '3'.
                    result += ((char)(ch - 1728)).ToString();
                }
                else
                {
                    result += ch.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Single-character inverse of ToPersianDigit.
        /// </summary>
        public static char ToLatinDigit(char ch)
        {
            // Characters outside 1776 to 1785, ASCII digits included, come back unchanged.
            if (ch >= 1776 && ch <= 1785)
            {
                // Example: 1785 - 1728 = 57, which is '9'.
                return (char)(ch - 1728);
            }
            return ch;
        }

        #endregion Culture

        /// <summary>
        /// Parses "H:M" into total minutes. "08:30" gives 8 * 60 + 30 = 510.
        /// </summary>
        public static int ParseTimeToMinutes(string time)
        {
            // Only the first two colon-separated parts are read, so a seconds field such as
            // "08:30:15" is ignored.
            string[] parts = time.Split(':');
            // int.Parse throws FormatException for non-numeric text and OverflowException for
            // values too large. Input without a colon throws IndexOutOfRangeException at parts[1],
            // and null input throws on Split.
            int hours = int.Parse(parts[0]);
            int minutes = int.Parse(parts[1]);
            // The minutes part is not range-checked, so "1:75" gives 135.
            return hours * 60 + minutes;
        }

        //دقیقه به فرمت
        public static string FormatMinutesAsTime(int totalMinutes)
        {
            // Splits total minutes into whole hours and leftover minutes: 510 gives 8 and 30. C#
            // division truncates toward zero, so -90 gives -1 and -30.
            int hours = totalMinutes / 60;
            int minutes = totalMinutes % 60;
            // Both parts use table format strings with a table separator between them. Hours above
            // 23 are not wrapped, so 1500 minutes gives 25 hours.
            return hours.ToString(StringTable2.StringTable.Lookup2(-(1149881379) ^ -1149879313)) + StringTable2.StringTable.Lookup2(~1950041113 ^ -1950191954) + minutes.ToString(StringTable2.StringTable.Lookup2(-(1725192970) ^ -1725190972));
        }

        //سال شمسی به فرمت
        public static string FormatPersianDateCompact(System.DateTime date)
        {
            // Builds the Persian date as year, month and day joined with no separator, with month
            // and day passed through table format strings.
            PersianCalendar calendar = new PersianCalendar();
            string year = calendar.GetYear(date).ToString();
            // With no separators, the result is only unambiguous if these formats give month and
            // day a fixed width.
            string month = calendar.GetMonth(date).ToString(StringTable2.StringTable.Lookup2(-1489958871 ^ -1489960933));
            string day = calendar.GetDayOfMonth(date).ToString(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457247934));
            // The year is unformatted, so its width follows the year value.
            return year + month + day;
        }

        /// <summary>
        /// Spells the Persian day and year out in words through NumberToWords(string) and names the
        /// month with MonthNumberToName.
        /// </summary>
        public static string FormatDateInWords(System.DateTime date)
        {
            PersianCalendar calendar = new PersianCalendar();
            // Parts are left unpadded because the words helpers and the month lookup take plain
            // digit strings.
            string year = calendar.GetYear(date).ToString();
            string month = calendar.GetMonth(date).ToString();
            string day = calendar.GetDayOfMonth(date).ToString();
            // After spelling the year, one table substring is replaced with another throughout the
            // year's words only.
            year = NumberToWords(year).Replace(StringTable2.StringTable.Lookup2(534317242 + 240422650 ^ 774587130), StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560031446));
            // The day is spelled without that replacement.
            day = NumberToWords(day);
            // An unmatched month gives an empty name, as in FormatLongPersianDate.
            month = MonthNumberToName(month);
            // Parts are joined as day, separator, month, separator, year with two table
            // separators.
            return day + StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909415807) + month + StringTable2.StringTable.Lookup2(387941899 ^ 387952209) + year;
        }

        /// <summary>
        /// Reads "year/month/day" as a Persian calendar date and returns the matching DateTime.
        /// </summary>
        public static System.DateTime ParsePersianDate(string text)
        {
            // Passing the calendar to the DateTime constructor makes it read the three numbers as
            // Persian year, month and day.
            PersianCalendar calendar = new PersianCalendar();

            // Extra parts after the third are ignored. Fewer than three throw
            // IndexOutOfRangeException.
            string[] parts = text.Split('/');
            // An impossible date, such as month 13 or day 32, makes the constructor throw
            // ArgumentOutOfRangeException. Non-numeric parts throw FormatException.
            return new DateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]),
                            calendar);
        }

        /// <summary>
        /// Checks the same parse as ParsePersianDate and returns false instead of throwing when it
        /// fails.
        /// </summary>
        public static bool IsValidPersianDate(string text)
        {
            // The try block also covers null text, because Split on null throws inside it.
            try
            {
                PersianCalendar calendar = new PersianCalendar();

                string[] parts = text.Split('/');

                // The built value is discarded; only the fact that construction succeeded matters.
                System.DateTime parsed = new DateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]),
                                calendar);
                // True means the text split into at least three numeric parts that form a real
                // Persian date.
                return true;
            }
            catch
            {
                // The bare catch turns every exception into false, including format, range and
                // index errors.
                return false;
            }
        }

        /// <summary>
        /// Maps the hundreds character of a three-character group to its word.
        /// ConvertThreeDigitGroupToWords calls it with group.Substring(0, 1).
        /// </summary>
        public static string ConvertLeadingDigitToWords(string digit)
        {
            string result = "";
            // The first branch deliberately returns an empty string, so that key contributes no
            // words to the group.
            if (digit == StringTable2.StringTable.Lookup2(-1489958871 ^ -1489956875))
            {
                // Unmatched input also returns empty, so the caller cannot tell it apart from this
                // branch.
                result = "";
            }
            else if (digit == StringTable2.StringTable.Lookup2(1334450061 ^ 1334445497))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596370655);
            }
            else if (digit == StringTable2.StringTable.Lookup2(387941899 ^ 387947103))
            {
                result = StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909276267);
            }
            else if (digit == StringTable2.StringTable.Lookup2(1883453594 ^ 1883448566))
            {
                result = StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15375263);
            }
            else if (digit == StringTable2.StringTable.Lookup2(930200866 ^ 930193834))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567316067);
            }
            else if (digit == StringTable2.StringTable.Lookup2(1073497069 ^ 1073504073))
            {
                result = StringTable2.StringTable.Lookup2(889421835 ^ 889538931);
            }
            else if (digit == StringTable2.StringTable.Lookup2(1442047641 ^ 1442052697))
            {
                result = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937478905);
            }
            else if (digit == StringTable2.StringTable.Lookup2(387309567 << 6 ^ -981998820))
            {
                result = StringTable2.StringTable.Lookup2(~1950041113 ^ -1950190988);
            }
            else if (digit == StringTable2.StringTable.Lookup2(-1489958871 ^ -1489955631))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126337296);
            }
            else if (digit == StringTable2.StringTable.Lookup2(380356943 ^ 380359771))
            {
                result = StringTable2.StringTable.Lookup2(889421835 ^ 889538981);
            }
            // Ten branches in all, the first yielding empty and the other nine each giving a table
            // word.
            return result;
        }

        /// <summary>
        /// Converts a one- or two-character string to words through one long exact-match chain with
        /// one branch per key. The first branch and any unmatched input both return an empty
        /// string.
        /// </summary>
        public static string ConvertTwoDigitsToWords(string number)
        {
            string result = "";
            // Empty input returns at once, before the padding and the lookup.
            if (number.Length == 0)
            {
                return "";
            }
            // A single character gets a table prefix so that it can match the chain's keys; the
            // branches compare only whole strings.
            if (number.Length == 1)
            {
                // After this step the lookup sees the padded form, so the caller's length-1 and
                // length-2 inputs share one table.
                number = StringTable2.StringTable.Lookup2(-581114260 << 3 ^ -353946436) + number;
            }

            // The first key maps to an empty string, so a group whose last two characters hit this
            // key adds no words after the hundreds part.
            if (number == StringTable2.StringTable.Lookup2(-2012406903 ^ -2012408901))
                result = "";
            else if (number == StringTable2.StringTable.Lookup2(-1517188674 ^ -1517233302))
                result = StringTable2.StringTable.Lookup2(228443958 ^ 228265612);
            else if (number == StringTable2.StringTable.Lookup2(~-634742482 ^ 634664061))
                result = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148928901);
            else if (number == StringTable2.StringTable.Lookup2(~-673457799 ^ 673543370))
                result = StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15375113);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088492062))
                result = StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107797195);
            else if (number == StringTable2.StringTable.Lookup2(228443958 ^ 228365810))
                result = StringTable2.StringTable.Lookup2(unchecked(491623126 - -305845115) ^ 797880207);
            else if (number == StringTable2.StringTable.Lookup2(691132387 ^ 691045575))
                result = StringTable2.StringTable.Lookup2(~-634742482 ^ 634629945);
            else if (number == StringTable2.StringTable.Lookup2(421746434 ^ 421660166))
                result = StringTable2.StringTable.Lookup2(380356943 ^ 380436671);
            else if (number == StringTable2.StringTable.Lookup2(742088190 ^ 742001754))
                result = StringTable2.StringTable.Lookup2(-700508925 << 3 ^ -1308728862);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819608132))
                result = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012491379);
            else if (number == StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51621450))
                result = StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573284281);
            else if (number == StringTable2.StringTable.Lookup2(889421835 ^ 889425673))
                result = StringTable2.StringTable.Lookup2(-1457249936 ^ -1457329308);
            else if (number == StringTable2.StringTable.Lookup2(348852848 ^ 348855674))
                result = StringTable2.StringTable.Lookup2(889421835 ^ 889539113);
            else if (number == StringTable2.StringTable.Lookup2(1585647607 ^ 1585643749))
                result = StringTable2.StringTable.Lookup2(1073497069 ^ 1073383903);
            else if (number == StringTable2.StringTable.Lookup2(-664621423 ^ -664624757))
                result = StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065381533);
            else if (number == StringTable2.StringTable.Lookup2(-1761139742 ^ -1761137472))
                result = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148928023);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -488111676))
                result = StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937478431);
            else if (number == StringTable2.StringTable.Lookup2(1883453594 ^ 1883453352))
                result = StringTable2.StringTable.Lookup2(548073628 ^ 548158188);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372538548))
                result = StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6035298);
            else if (number == StringTable2.StringTable.Lookup2(1926490467 ^ 1926489633))
                result = StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567316867);
            else if (number == StringTable2.StringTable.Lookup2(-826427665 ^ -826426971))
                result = StringTable2.StringTable.Lookup2(742088190 ^ 742233960);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186128079))
                result = StringTable2.StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596370239);
            else if (number == StringTable2.StringTable.Lookup2(244919069 ^ 244917319))
                result = StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926801375);
            else if (number == StringTable2.StringTable.Lookup2(-1432625342 ^ -1432629216))
                result = StringTable2.StringTable.Lookup2(1728190951 ^ 1728369449);
            else if (number == StringTable2.StringTable.Lookup2(-1532040164 ^ -1532042378))
                result = StringTable2.StringTable.Lookup2(930200866 ^ 930576326);
            else if (number == StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491172360))
                result = StringTable2.StringTable.Lookup2(930200866 ^ 930576348);
            else if (number == StringTable2.StringTable.Lookup2(-826427665 ^ -826426987))
                result = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643492874);
            else if (number == StringTable2.StringTable.Lookup2(348852848 ^ 348855794))
                result = StringTable2.StringTable.Lookup2(1655295272 ^ 1655637508);
            else if (number == StringTable2.StringTable.Lookup2(-1489958871 ^ -1489959005))
                result = StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844448012);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731624093))
                result = StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59622119);
            else if (number == StringTable2.StringTable.Lookup2(1585647607 ^ 1585643629))
                result = StringTable2.StringTable.Lookup2(-575178223 ^ -575557277);
            else if (number == StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435708958))
                result = StringTable2.StringTable.Lookup2(1442047641 ^ 1442131427);
            else if (number == StringTable2.StringTable.Lookup2(~1937898827 ^ -1937896162))
                result = StringTable2.StringTable.Lookup2(1926490467 ^ 1926570735);
            else if (number == StringTable2.StringTable.Lookup2(730095703 ^ 730099685))
                result = StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436117538);
            else if (number == StringTable2.StringTable.Lookup2(1038698295 ^ 1038698637))
                result = StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710473488);
            else if (number == StringTable2.StringTable.Lookup2(-2070451564 ^ -2070452906))
                result = StringTable2.StringTable.Lookup2(-575178223 ^ -575557161);
            else if (number == StringTable2.StringTable.Lookup2(1642814435 ^ 1642728151))
                result = StringTable2.StringTable.Lookup2(unchecked(-(-1878420041)) ^ 1878040979);
            else if (number == StringTable2.StringTable.Lookup2(-1612147698 ^ -1612069614))
                result = StringTable2.StringTable.Lookup2(387941899 ^ 387534311);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156249049))
                result = StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237412482);
            else if (number == StringTable2.StringTable.Lookup2(1038698295 ^ 1038620403))
                result = StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6966467);
            else if (number == StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909504457))
                result = StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97502290);
            else if (number == StringTable2.StringTable.Lookup2(-575178223 ^ -575263867))
                result = StringTable2.StringTable.Lookup2(-2056243023 ^ -2055801727);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-(1710557888)) ^ -1710513044))
                result = StringTable2.StringTable.Lookup2(-1532040164 ^ -1532485544);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332702487))
                result = StringTable2.StringTable.Lookup2(742088190 ^ 742232486);
            else if (number == StringTable2.StringTable.Lookup2(1442047641 ^ 1442042269))
                result = StringTable2.StringTable.Lookup2(730095703 ^ 729984059);
            else if (number == StringTable2.StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1572991401))
                result = StringTable2.StringTable.Lookup2(-664621423 ^ -664509931);
            else if (number == StringTable2.StringTable.Lookup2(~-1844887625 ^ 1844941508))
                result = StringTable2.StringTable.Lookup2(297763347 ^ 297356937);
            else if (number == StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801387976))
                result = StringTable2.StringTable.Lookup2(-575178223 ^ -575555905);
            else if (number == StringTable2.StringTable.Lookup2(~1660557078 ^ -1660634411))
                result = StringTable2.StringTable.Lookup2(561009114 ^ 561421598);
            else if (number == StringTable2.StringTable.Lookup2(-442908773 ^ -442962793))
                result = StringTable2.StringTable.Lookup2(742088190 ^ 742232356);
            else if (number == StringTable2.StringTable.Lookup2(~595789524 ^ -595821023))
                result = StringTable2.StringTable.Lookup2(244919069 ^ 245360627);
            else if (number == StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909504401))
                result = StringTable2.StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487669230);
            else if (number == StringTable2.StringTable.Lookup2(-2012406903 ^ -2012460419))
                result = StringTable2.StringTable.Lookup2(-1125710762 ^ -1126053566);
            else if (number == StringTable2.StringTable.Lookup2(573681882 << 4 ^ 588930820))
                result = StringTable2.StringTable.Lookup2(~83055647 ^ -83204404);
            else if (number == StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801387088))
                result = StringTable2.StringTable.Lookup2(1243677558 ^ 1244122674);
            else if (number == StringTable2.StringTable.Lookup2(~1937898827 ^ -1937812544))
                result = StringTable2.StringTable.Lookup2(1926490467 ^ 1926571011);
            else if (number == StringTable2.StringTable.Lookup2(712108258 ^ 712030566))
                result = StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97502478);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927232723))
                result = StringTable2.StringTable.Lookup2(867187413 ^ 867628871);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149804343))
                result = StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491462022);
            else if (number == StringTable2.StringTable.Lookup2(-533453086 ^ -533367594))
                result = StringTable2.StringTable.Lookup2(561009114 ^ 561421340);
            else if (number == StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190514998))
                result = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148929945);
            else if (number == StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59399119))
                result = StringTable2.StringTable.Lookup2(~1660557078 ^ -1660738303);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149032491))
                result = StringTable2.StringTable.Lookup2(-442908773 ^ -442535321);
            else if (number == StringTable2.StringTable.Lookup2(-442908773 ^ -442962681))
                result = StringTable2.StringTable.Lookup2(-671886171 ^ -671802699);
            else if (number == StringTable2.StringTable.Lookup2(-1170450040 ^ -1170408864))
                result = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012490323);
            else if (number == StringTable2.StringTable.Lookup2(-1199303703 ^ -1199226571))
                result = StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291447455);
            else if (number == StringTable2.StringTable.Lookup2(387941899 ^ 387896431))
                result = StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156743639);
            else if (number == StringTable2.StringTable.Lookup2(-671886171 ^ -671971791))
                result = StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491462224);
            else if (number == StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415465514))
                result = StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935530529);
            else if (number == StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643261716))
                result = StringTable2.StringTable.Lookup2(~-1491170171 ^ 1491582440);
            else if (number == StringTable2.StringTable.Lookup2(1883453594 ^ 1883401118))
                result = StringTable2.StringTable.Lookup2(930200866 ^ 930575236);
            else if (number == StringTable2.StringTable.Lookup2(-118033059 ^ -117988295))
                result = StringTable2.StringTable.Lookup2(unchecked(-139598377 - -700042719) ^ 560037122);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(347806221 + -1436245487) ^ -1088492198))
                result = StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819853782);
            else if (number == StringTable2.StringTable.Lookup2(-2070451564 ^ -2070529192))
                result = StringTable2.StringTable.Lookup2(~1736524703 ^ -1736936828);
            else if (number == StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31646649))
                result = StringTable2.StringTable.Lookup2(-1455774207 ^ -1455658755);
            else if (number == StringTable2.StringTable.Lookup2(-664621423 ^ -664535283))
                result = StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065382853);
            else if (number == StringTable2.StringTable.Lookup2(-2012406903 ^ -2012460435))
                result = StringTable2.StringTable.Lookup2(-764666117 ^ -764751415);
            else if (number == StringTable2.StringTable.Lookup2(-1532040164 ^ -1531986656))
                result = StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065382807);
            else if (number == StringTable2.StringTable.Lookup2(~-634742482 ^ 634663965))
                result = StringTable2.StringTable.Lookup2(~1660557078 ^ -1660737651);
            else if (number == StringTable2.StringTable.Lookup2(-1078188147 ^ -1078102895))
                result = StringTable2.StringTable.Lookup2(1078350760 ^ 1077976278);
            else if (number == StringTable2.StringTable.Lookup2(-2010080951 ^ -2010002659))
                result = StringTable2.StringTable.Lookup2(-1457249936 ^ -1457328410);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126171620))
                result = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643492028);
            else if (number == StringTable2.StringTable.Lookup2(712108258 ^ 712030822))
                result = StringTable2.StringTable.Lookup2(1814884123 ^ 1814700199);
            else if (number == StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909504265))
                result = StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850474869);
            else if (number == StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935296121))
                result = StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643492084);
            else if (number == StringTable2.StringTable.Lookup2(-247109128 ^ -247187420))
                result = StringTable2.StringTable.Lookup2(2119356491 ^ 2119434307);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1149033259))
                result = StringTable2.StringTable.Lookup2(691132387 ^ 691472321);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(1992409283 + 810777029) ^ -1491834020))
                result = StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97507406);
            else if (number == StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1149804255))
                result = StringTable2.StringTable.Lookup2(unchecked(555039978 + 1117945169) ^ 1672571503);
            else if (number == StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190514310))
                result = StringTable2.StringTable.Lookup2(1078350760 ^ 1077969862);
            else if (number == StringTable2.StringTable.Lookup2(742088190 ^ 742002682))
                result = StringTable2.StringTable.Lookup2(1348571757 ^ 1348944619);
            else if (number == StringTable2.StringTable.Lookup2(1073497069 ^ 1073549577))
                result = StringTable2.StringTable.Lookup2(889421835 ^ 889540763);
            else if (number == StringTable2.StringTable.Lookup2(~-673457799 ^ 673544154))
                result = StringTable2.StringTable.Lookup2(-1532040164 ^ -1532478280);
            else if (number == StringTable2.StringTable.Lookup2(-794325316 ^ -794370880))
                result = StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -436124424);
            else if (number == StringTable2.StringTable.Lookup2(~1937898827 ^ -1937812488))
                result = StringTable2.StringTable.Lookup2(unchecked(-2070808395 + 921730308) ^ -1148934795);
            else if (number == StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31645825))
                result = StringTable2.StringTable.Lookup2(1926490467 ^ 1926576519);
            else if (number == StringTable2.StringTable.Lookup2(730095703 ^ 730149235))
                result = StringTable2.StringTable.Lookup2(-1366920404 ^ -1367301162);
            else if (number == StringTable2.StringTable.Lookup2(-664621423 ^ -664535235))
                result = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784411147);
            else if (number == StringTable2.StringTable.Lookup2(1814884123 ^ 1814937071))
                result = StringTable2.StringTable.Lookup2(691132387 ^ 691472071);
            else if (number == StringTable2.StringTable.Lookup2(-1532040164 ^ -1531986528))
                result = StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237419964);
            // Inputs longer than two characters are not trimmed, so they match no key and give an
            // empty string.
            return result;
        }

        /// <summary>
        /// Spells a group of up to three characters as hundreds word, optional joiner and
        /// two-character remainder. NumberToWords(string) calls it for each three-character slice
        /// of its padded number.
        /// </summary>
        public static string ConvertThreeDigitGroupToWords(string group)
        {
            // Empty input gives no words.
            if (group.Length == 0)
            {
                return "";
            }
            // One-character input is prefixed with a table string; after that the length-2 check
            // below may also apply.
            if (group.Length == 1)
            {
                group = StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935350895) + group;
            }
            // The padding runs in sequence, so a one-character group can be padded twice when the
            // first prefix is a single character.
            if (group.Length == 2)
            {
                group = StringTable2.StringTable.Lookup2(-2056243023 ^ -2056241299) + group;
            }
            // A group equal to this table key returns empty at once, before the Substring calls.
            if (group == StringTable2.StringTable.Lookup2(1883453594 ^ 1883452546))
            {
                return "";
            }
            string result = "";

            // The joiner is added only when the last two characters differ from one table key and
            // the first character differs from another. Substring(1, 2) throws for a group shorter
            // than three characters after padding.
            if (group.Substring(1, 2) != StringTable2.StringTable.Lookup2(297763347 ^ 297765409) && group.Substring(0, 1) != StringTable2.StringTable.Lookup2(-118033059 ^ -118033791))
            {
                result = StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634849925);
            }
            // Characters past the third are ignored, since only positions 0 to 2 are read.
            return ConvertLeadingDigitToWords(group.Substring(0, 1)) + result + ConvertTwoDigitsToWords(group.Substring(1, 2));
        }

        /// <summary>
        /// Spells a digit string as words by padding it to fifteen characters and reading five
        /// three-character groups at offsets 0, 3, 6, 9 and 12. Each non-matching group adds its
        /// words, a table scale word and, when a later part is also non-matching, a table joiner.
        /// </summary>
        public static string NumberToWords(string number)
        {
            string result = "";
            // Empty input returns a fixed table string instead of empty words.
            if (number.Length == 0)
            {
                // This return skips all group handling.
                return StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6967705);
            }
            // The length checks run in order and each may change the length that later checks see,
            // so the chain must stay top to bottom. The substring steps below read up to character
            // 15.
            if (number.Length == 1)
            {
                number = StringTable2.StringTable.Lookup2(-671886171 ^ -671808005) + number;
            }
            if (number.Length == 2)
            {
                number = StringTable2.StringTable.Lookup2(unchecked(-(1149881379)) ^ -1150229853) + number;
            }
            if (number.Length == 3)
            {
                number = StringTable2.StringTable.Lookup2(~-673457799 ^ 673380122) + number;
            }
            if (number.Length == 4)
            {
                number = StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926806751) + number;
            }
            if (number.Length == 5)
            {
                number = StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1926806709) + number;
            }
            if (number.Length == 6)
            {
                number = StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133872954) + number;
            }
            if (number.Length == 7)
            {
                number = StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784410885) + number;
            }
            if (number.Length == 8)
            {
                number = StringTable2.StringTable.Lookup2(~595789524 ^ -595656727) + number;
            }
            if (number.Length == 9)
            {
                number = StringTable2.StringTable.Lookup2(548073628 ^ 548151944) + number;
            }
            if (number.Length == 10)
            {
                number = StringTable2.StringTable.Lookup2(1655295272 ^ 1655643916) + number;
            }
            if (number.Length == 11)
            {
                number = StringTable2.StringTable.Lookup2(-1532040164 ^ -1532477906) + number;
            }
            if (number.Length == 12)
            {
                number = StringTable2.StringTable.Lookup2(1883453594 ^ 1883452546) + number;
            }
            if (number.Length == 13)
            {
                number = StringTable2.StringTable.Lookup2(-826427665 ^ -826425635) + number;
            }
            if (number.Length == 14)
            {
                // Inputs of fifteen characters are not padded; longer inputs are read only in
                // their first fifteen characters.
                number = StringTable2.StringTable.Lookup2(-522773462 ^ -522773514) + number;
            }
            // A whole-number match against this key returns a fixed table word without building
            // groups.
            if (number == StringTable2.StringTable.Lookup2(~-673457799 ^ 673379512))
            {
                // This early exit means the all-group logic never runs for that key.
                return StringTable2.StringTable.Lookup2(~1937898827 ^ -1938239276);
            }

            // First group, characters 0 to 2: words, then a table scale word.
            if (number.Substring(0, 3) != StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237002906))
            {
                // The scale word is appended even when the group words are empty, since
                // ConvertThreeDigitGroupToWords can return "".
                result = result + ConvertThreeDigitGroupToWords(number.Substring(0, 3)) + StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491455044);
                // The joiner is added only if the remaining twelve characters differ from one key
                // and the next group differs from another, so no joiner trails the last spoken
                // group.
                if (number.Substring(3, 12) != StringTable2.StringTable.Lookup2(-729601527 ^ -729416811) && number.Substring(3, 3) != StringTable2.StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585469939))
                {
                    result += StringTable2.StringTable.Lookup2(228443958 ^ 228414182);
                }
            }
            // Second group, characters 3 to 5, with its own scale word.
            if (number.Substring(3, 3) != StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935349829))
            {
                result = result + ConvertThreeDigitGroupToWords(number.Substring(3, 3)) + StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415170494);
                // Here the joiner test checks only characters 6 to 14 as one nine-character slice.
                if (number.Substring(6, 9) != StringTable2.StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372166244))
                {
                    result += StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927215287);
                }
            }
            else if (number.Substring(0, 3) != StringTable2.StringTable.Lookup2(unchecked(-1952415950 + -415371723) ^ 1927176575))
            {
                // When the second group matches its key but the first group does not, a table
                // string is appended in place of the second group's words.
                result += StringTable2.StringTable.Lookup2(unchecked(-(1332624635)) ^ -1332276847);
            }
            // Third group, characters 6 to 8.
            if (number.Substring(6, 3) != StringTable2.StringTable.Lookup2(-2012406903 ^ -2012407919))
            {
                result = result + ConvertThreeDigitGroupToWords(number.Substring(6, 3)) + StringTable2.StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126335516);
                // Checks the remaining six characters, 9 to 14, before adding a joiner.
                if (number.Substring(9, 6) != StringTable2.StringTable.Lookup2(-826427665 ^ -826579717))
                {
                    result += StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784821973);
                }
            }
            // Fourth group, characters 9 to 11.
            if (number.Substring(9, 3) != StringTable2.StringTable.Lookup2(-118033059 ^ -118032059))
            {
                result = result + ConvertThreeDigitGroupToWords(number.Substring(9, 3)) + StringTable2.StringTable.Lookup2(unchecked(-(-1107389721)) ^ 1107804019);
                // Its joiner depends only on the last group, characters 12 to 14.
                if (number.Substring(12, 3) != StringTable2.StringTable.Lookup2(-2056243023 ^ -2056244055))
                {
                    result += StringTable2.StringTable.Lookup2(unchecked(-728225929 + -839235714) ^ -1567425755);
                }
            }
            // The last group gets no scale word and no joiner.
            if (number.Substring(12, 3) != StringTable2.StringTable.Lookup2(unchecked(722281374 + 97391484) ^ 819673858))
            {
                result += ConvertThreeDigitGroupToWords(number.Substring(12, 3));
            }
            // If the result ends with this table string, exactly three characters are removed from
            // the end, whatever the length of the string looked up.
            if (result.EndsWith(StringTable2.StringTable.Lookup2(-764666117 ^ -764638421)))
            {
                // This cut runs at most once, so only one trailing match is removed.
                return result.Substring(0, result.Length - 3);
            }

            return result;
        }

        /// <summary>
        /// Spells a money amount using DisplayData.FormatMoney as the precision. A negative value
        /// means that many decimal places are spelled as a fraction; zero or more rounds the amount
        /// to a multiple of ten to that power.
        /// </summary>
        public static string NumberToWords(double amount)
        {
            // With a non-negative setting the amount is first rounded to a whole number.
            // Math.Round uses round-half-to-even, so 2.5 gives 2 and 3.5 gives 4.
            amount = ValdaLor.Code.Utils.DisplayData.FormatMoney < 0 ? amount : (long)Math.Round(amount);

            string result = "";
            // precision is a local copy, so the trailing-zero loop below can raise it without
            // changing the setting.
            int precision = ValdaLor.Code.Utils.DisplayData.FormatMoney;

            // A negative amount is made positive and a table prefix is placed before its words.
            if (amount < 0)
            {
                // Multiplying by -1 keeps any fraction, which the precision < 0 branch needs.
                amount *= -1;
                result = StringTable2.StringTable.Lookup2(-1255741211 ^ -1256178295);
            }
            if (precision < 0)
            {
                // Floor is safe here because the amount is no longer negative.
                long integerPart = (long)Math.Floor(amount);
                // Scales the fraction to the set number of places and rounds it. With precision
                // -3, 12.25 gives 0.25 * 1000 = 250. Rounding also absorbs floating error, as in
                // 3.7 - 3 = 0.7000000000000002.
                long fractionPart = (long)Math.Round((amount - Math.Floor(amount)) * Math.Pow(10, -1 * precision), 0);
                // Strips trailing zeros and raises precision by one for each: 250 with -3 becomes
                // 25 with -2. The unit suffix then matches the digits actually spoken.
                while (fractionPart % 10 == 0 && fractionPart != 0)
                {
                    fractionPart /= 10;
                    precision++;
                }
                // The integer part is spelled first; for 0.5 it is the words for "0".
                result += NumberToWords(integerPart.ToString());
                // A zero fraction adds nothing, so 12.0 spells only the whole number.
                if (fractionPart > 0)
                {
                    // A table connector goes between the integer words and the fraction words.
                    result = result + StringTable2.StringTable.Lookup2(~1660557078 ^ -1660732013) + NumberToWords(fractionPart.ToString());
                    // Cases 1 to 5 each append a table unit word; any other place count gets no
                    // unit.
                    switch (-precision)
                    {
                        case 1: result += StringTable2.StringTable.Lookup2(-764666117 ^ -764753039);
                            break;
                        case 2: result += StringTable2.StringTable.Lookup2(-671886171 ^ -671809229);
                            break;
                        case 3: result += StringTable2.StringTable.Lookup2(294726543 ^ -1062654092 ^ -784412327);
                            break;
                        case 4: result += StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643489454);
                            break;
                        case 5: result += StringTable2.StringTable.Lookup2(-664621423 ^ -664503463);
                            break;
                    }
                }
            }
            else
            {
                // Rounds to the nearest multiple of 10^precision: with precision 2, 1234 gives
                // 12.34, which rounds to 12, so 1200. Half-to-even rounding applies, so 1250 gives
                // 1200.
                long roundedPart = (long)(Math.Round(amount / Math.Pow(10, precision), 0) * Math.Pow(10, precision));
                result += NumberToWords(roundedPart.ToString());
            }
            return result;
        }

        /// <summary>
        /// Counts the days in a Persian month as the gap between its first day and the first day of
        /// the next month.
        /// </summary>
        public static int GetDaysInMonth(int year, int month)
        {
            // A new calendar per call; the year and month are read as Persian values.
            PersianCalendar calendar = new PersianCalendar();

            // Throws ArgumentOutOfRangeException for a month outside 1 to 12 or a year the
            // calendar cannot represent.
            DateTime monthStart = new DateTime(year, month, 1, calendar);
            // Month 12 rolls over to month 1 of the next year. A 31-day gap gives 31, and
            // TotalDays is whole because both ends fall at midnight.
            return (int)(month >= 12 ? new DateTime(year + 1, 1, 1, calendar).Subtract(monthStart).TotalDays
                : new DateTime(year, month + 1, 1, calendar).Subtract(monthStart).TotalDays);
        }

        /// <summary>
        /// Returns midnight on day 1 of the given Persian month, converted by the calendar into a
        /// DateTime.
        /// </summary>
        public static System.DateTime GetFirstDayOfMonth(int year, int month)
        {
            PersianCalendar calendar = new PersianCalendar();
            // ToDateTime here gives the same instant as the DateTime constructor that takes a
            // calendar, as used in GetMonthRange.
            return calendar.ToDateTime(year, month, 1, 0, 0, 0, 0);
        }

        /// <summary>
        /// Sets start to day 1 and end to the last day of a Persian month, both at midnight.
        /// </summary>
        public static void GetMonthRange(int year, int month, out DateTime? start, out DateTime? end)
        {
            PersianCalendar calendar = new PersianCalendar();

            // Both outputs are nullable only by signature; this method always assigns a value to
            // each.
            start = new DateTime(year, month, 1, calendar);
            // Month 12 looks at the first day of the next year; earlier months look at the next
            // month.
            end = month >= 12 ? new DateTime(year + 1, 1, 1, calendar)
                : new DateTime(year, month + 1, 1, calendar);
            // Stepping back one day from the next month's first day lands on this month's last
            // day, whatever its length.
            end = end.Value.AddDays(-1);

        }

        /// <summary>
        /// Returns true when the text exactly equals one of four table strings and false otherwise,
        /// null included.
        /// </summary>
        public static bool IsHolidayName(string text)
        {
            // Comparison is exact and culture-free, so case or spacing differences fail.
            if (text == StringTable2.StringTable.Lookup2(-2070451564 ^ -2070450872) || text == StringTable2.StringTable.Lookup2(1984809768 ^ 1984645994) || text == StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415171812) || text == StringTable2.StringTable.Lookup2(545179590 ^ 544739880))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lower-cases the text, then replaces Arabic Yeh (U+064A) with Farsi Yeh (U+06CC) and
        /// Arabic Kaf (U+0643) with Keheh (U+06A9), so both keyboard variants compare alike.
        /// </summary>
        public static String NormalizePersianLetters(String text)
        {
            // ToLower uses the current culture. Null text throws NullReferenceException.
            return text.ToLower().Replace('ي', 'ی').Replace('ك', 'ک');
        }

        /// <summary>
        /// Formats the DateTime's own month, day and year through table patterns with table
        /// separators, in that order. No PersianCalendar is involved, so these are Gregorian
        /// values.
        /// </summary>
        public static string FormatGregorianDate(DateTime date)
        {
            // Uses the same day format key as FormatPersianDateCompact.
            return date.Month.ToString(StringTable2.StringTable.Lookup2(561009114 ^ 561011176)) + StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 6968153) + date.Day.ToString(StringTable2.StringTable.Lookup2(-1457249936 ^ -1457247934)) + StringTable2.StringTable.Lookup2(-2056243023 ^ -2055804097) + date.Year.ToString(StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156740535));
        }

        /// <summary>
        /// Reads "month/day/year" into a Gregorian DateTime and returns a fixed date when parsing
        /// fails for any reason.
        /// </summary>
        public static DateTime ParseDateOrDefault(string text)
        {
            try
            {
                // The part order is month, day, year, unlike ParsePersianDate's year first.
                string[] parts = text.Split('/');
                // parts[2] is the year, parts[0] the month and parts[1] the day. No calendar is
                // given, so the values are Gregorian.
                return new DateTime(int.Parse(parts[2]), int.Parse(parts[0]), int.Parse(parts[1]));
            }
            catch
            {
                // The catch covers format, range and index errors, and null text as well, since
                // Split on null throws inside the try.
                string[] parts = text.Split('/');
                // Every failure returns the same fixed date, so callers cannot tell bad input from
                // that date.
                return new DateTime(2017, 1, 1);
            }
        }

        /// <summary>
        /// Returns the Persian year of the given DateTime.
        /// </summary>
        public static int GetPersianYear(DateTime date)
        {
            // Builds a calendar per call; the result does not depend on DateTime.Kind.
            return (new System.Globalization.PersianCalendar()).GetYear(date);
        }

        /// <summary>
        /// Returns the Persian month, 1 to 12, of the given DateTime.
        /// </summary>
        public static int GetPersianMonth(DateTime date)
        {

            // Matches GetPersianYear in creating a fresh calendar each call.
            return (new System.Globalization.PersianCalendar()).GetMonth(date);
        }

        /// <summary>
        /// Packs the Persian year and month into one integer by joining their strings and parsing
        /// the result. If the month format gives two digits, year 1401 and month 5 give 140105,
        /// which FormatPersianMonth splits back with / 100 and % 100.
        /// </summary>
        public static int GetPersianYearMonthKey(DateTime date)
        {
            PersianCalendar calendar = new PersianCalendar();
            string year = calendar.GetYear(date).ToString();
            // This format key matches one of the table strings NumberToWords pads with; only its
            // output here matters to the key's shape.
            string month = calendar.GetMonth(date).ToString(StringTable2.StringTable.Lookup2(-826427665 ^ -826425635));
            // int.Parse succeeds only while the joined text is numeric and within int range.
            return int.Parse(year + month);
        }

        /// <summary>
        /// Packs the Persian year with a season code: the formatted month is matched against four
        /// groups of three table keys, and the group's code is joined to the year.
        /// </summary>
        public static int GetPersianYearMonthLengthKey(DateTime date)
        {
            PersianCalendar calendar = new PersianCalendar();
            string year = calendar.GetYear(date).ToString();
            // The month is formatted before matching, so the branch keys must match the formatted
            // form.
            string month = calendar.GetMonth(date).ToString(StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51619970));
            // Stays empty if no group matches, and the key is then the year alone.
            string season = "";

            // Each branch accepts three month keys and sets one table code; the first match wins.
            if (month == StringTable2.StringTable.Lookup2(-1255741211 ^ -1255687631) || month == StringTable2.StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731666339) || month == StringTable2.StringTable.Lookup2(387941899 ^ 387896391))
            {
                season = StringTable2.StringTable.Lookup2(-466206838 ^ -466211394);
            }
            else if (month == StringTable2.StringTable.Lookup2(-466206838 ^ -466129290) || month == StringTable2.StringTable.Lookup2(-664621423 ^ -664535979) || month == StringTable2.StringTable.Lookup2(-1170450040 ^ -1170404692))
            {
                season = StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15486615);
            }
            else if (month == StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372461198) || month == StringTable2.StringTable.Lookup2(-(-1878420041) ^ 1878473709) || month == StringTable2.StringTable.Lookup2(930200866 ^ 930132092))
            {
                season = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012411931);
            }
            else if (month == StringTable2.StringTable.Lookup2(1243677558 ^ 1243680140) || month == StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558432025) || month == StringTable2.StringTable.Lookup2(unchecked(-1348755488 + 1192421019) ^ -156333711))
            {
                season = StringTable2.StringTable.Lookup2(867187413 ^ 867182173);
            }
            // A one-character season code gives a key whose last decimal digit FormatSeason or
            // FormatQuarter can split off with % 10.
            return int.Parse(year + season);
        }

        /// <summary>
        /// Same packing as GetPersianYearMonthLengthKey: the formatted Persian month picks one of
        /// four codes, which is joined after the year and parsed as an int.
        /// </summary>
        public static int GetPersianYearSeasonKey(DateTime date)
        {
            PersianCalendar calendar = new PersianCalendar();
            string year = calendar.GetYear(date).ToString();
            // Uses yet another format key for the month; the branch keys below are compared with
            // its output.
            string month = calendar.GetMonth(date).ToString(StringTable2.StringTable.Lookup2(-1455774207 ^ -1455772109));
            // Unmatched months leave this empty, so only the year is parsed.
            string season = "";

            // Four groups of three keys; every group sets its own code.
            if (month == StringTable2.StringTable.Lookup2(-1517188674 ^ -1517233302) || month == StringTable2.StringTable.Lookup2(2083407048 ^ 2083460708) || month == StringTable2.StringTable.Lookup2(~83055647 ^ -82970196))
            {
                season = StringTable2.StringTable.Lookup2(-1532040164 ^ -1532035544);
            }
            else if (month == StringTable2.StringTable.Lookup2(1038698295 ^ 1038620363) || month == StringTable2.StringTable.Lookup2(9031849 ^ 8946285) || month == StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645836941))
            {
                season = StringTable2.StringTable.Lookup2(691132387 ^ 691129271);
            }
            else if (month == StringTable2.StringTable.Lookup2(unchecked(-2031213979 - -1845085182) ^ -186206361) || month == StringTable2.StringTable.Lookup2(244919069 ^ 244873913) || month == StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558367045))
            {
                season = StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634880825);
            }
            else if (month == StringTable2.StringTable.Lookup2(1334450061 ^ 1334450551) || month == StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476265873) || month == StringTable2.StringTable.Lookup2(-729601527 ^ -729602813))
            {
                season = StringTable2.StringTable.Lookup2(-1731314867 << 2 ^ 1664676284);
            }
            // Parsing throws if the joined text is not numeric or is out of int range.
            return int.Parse(year + season);
        }

        /// <summary>
        /// Returns midnight on the last day of a Persian month by stepping back one day from the
        /// first day of the next month.
        /// </summary>
        public static System.DateTime GetLastDayOfMonth(int year, int month)
        {

            PersianCalendar calendar = new PersianCalendar();
            // Month 12 or more rolls to month 1 of year + 1, so any month above 12 also gives the
            // last day of the year.
            DateTime lastDay = month >= 12 ? new DateTime(year + 1, 1, 1, calendar)
                : new DateTime(year, month + 1, 1, calendar);
            // AddDays(-1) crosses into the previous month, so month length never has to be looked
            // up.
            lastDay = lastDay.AddDays(-1);
            return lastDay;
        }

        /// <summary>
        /// Despite the name, the year and month are read in the Persian calendar, like
        /// GetFirstDayOfMonth.
        /// </summary>
        public static System.DateTime CreateGregorianMonthStart(int year, int month)
        {

            PersianCalendar calendar = new PersianCalendar();

            // Throws ArgumentOutOfRangeException for a month outside 1 to 12.
            return new DateTime(year, month, 1, calendar);
        }

    }
}
