/*
 * Spells out a digit string, or a date string of ten characters laid out as year, month and day,
 * as words. ConvertDate slices out the day, month and year fields, sends day and year digits to
 * ConvertWord and the month code to ConvertMonthName. ConvertWord left-pads to fifteen digits and
 * cuts them into five three-digit groups, from the largest scale down. ConvertTriplet spells each
 * group by joining the ConvertLetter entry for its hundreds digit with the ConvertPair entry for
 * its last two digits. No state is kept between calls; each method works only on its argument.
 */
namespace DateConversion
{
    class DateTransliterator
    {
        /// <summary>
        /// Looks up a single digit character; any other input, including multi-character strings,
        /// falls through the switch and returns the initial value of r.
        /// </summary>
        public string ConvertLetter(string a)
        {
            string r = "";
            switch (a)
            {
                case "0": r = ""; break;
                case "1": r = ""; break;
                case "2": r = ""; break;
                case "3": r = ""; break;
                case "4": r = ""; break;
                case "5": r = ""; break;
                case "6": r = ""; break;
                case "7": r = ""; break;
                case "8": r = ""; break;
                case "9": r = ""; break;
            }
            return r;
        }
        /// <summary>
        /// Looks up a two-digit group; strings not matching any case return the initial value of r.
        /// </summary>
        public string ConvertPair(string a)
        {
            string r = "";
            if (a.Length == 0) { return ""; }
            // Padding a single digit lets "5" find the "05" entry, so callers may pass a group
            // without its leading zero.
            if (a.Length == 1) { a = "0" + a; }
            switch (a)
            {
                case "00": r = ""; break;
                case "01": r = ""; break;
                case "02": r = ""; break;
                case "03": r = ""; break;
                case "04": r = ""; break;
                case "05": r = ""; break;
                case "06": r = ""; break;
                case "07": r = ""; break;
                case "08": r = ""; break;
                case "09": r = ""; break;
                case "10": r = ""; break;
                case "11": r = ""; break;
                case "20": r = ""; break;
                case "21": r = ""; break;
                case "12": r = ""; break;
                case "13": r = ""; break;
                case "14": r = ""; break;
                case "15": r = ""; break;
                case "16": r = ""; break;
                case "17": r = ""; break;
                case "18": r = ""; break;
                case "19": r = ""; break;
                case "22": r = ""; break;
                case "23": r = ""; break;
                case "24": r = ""; break;
                case "25": r = ""; break;
                case "26": r = ""; break;
                case "27": r = ""; break;
                case "28": r = ""; break;
                case "29": r = ""; break;
                case "30": r = ""; break;
                case "31": r = ""; break;
                case "32": r = ""; break;
                case "33": r = ""; break;
                case "34": r = ""; break;
                case "35": r = ""; break;
                case "36": r = ""; break;
                case "37": r = ""; break;
                case "38": r = ""; break;
                case "39": r = ""; break;
                case "40": r = ""; break;
                case "41": r = ""; break;
                case "42": r = ""; break;
                case "43": r = ""; break;
                case "44": r = ""; break;
                case "45": r = ""; break;
                case "46": r = ""; break;
                case "47": r = ""; break;
                case "48": r = ""; break;
                case "49": r = ""; break;
                case "50": r = ""; break;
                case "51": r = ""; break;
                case "52": r = ""; break;
                case "53": r = ""; break;
                case "54": r = ""; break;
                case "55": r = ""; break;
                case "56": r = ""; break;
                case "57": r = ""; break;
                case "58": r = ""; break;
                case "59": r = ""; break;
                case "60": r = ""; break;
                case "61": r = ""; break;
                case "62": r = ""; break;
                case "63": r = ""; break;
                case "64": r = ""; break;
                case "65": r = ""; break;
                case "66": r = ""; break;
                case "67": r = ""; break;
                case "68": r = ""; break;
                case "69": r = ""; break;
                case "70": r = ""; break;
                case "71": r = ""; break;
                case "72": r = ""; break;
                case "73": r = ""; break;
                case "74": r = ""; break;
                case "75": r = ""; break;
                case "76": r = ""; break;
                case "77": r = ""; break;
                case "78": r = ""; break;
                case "79": r = ""; break;
                case "80": r = ""; break;
                case "81": r = ""; break;
                case "82": r = ""; break;
                case "83": r = ""; break;
                case "84": r = ""; break;
                case "85": r = ""; break;
                case "86": r = ""; break;
                case "87": r = ""; break;
                case "88": r = ""; break;
                case "89": r = ""; break;
                case "90": r = ""; break;
                case "91": r = ""; break;
                case "92": r = ""; break;
                case "93": r = ""; break;
                case "94": r = ""; break;
                case "95": r = ""; break;
                case "96": r = ""; break;
                case "97": r = ""; break;
                case "98": r = ""; break;
                case "99": r = ""; break;
            }
            return r;
        }
        /// <summary>
        /// Spells a group of up to three digits; shorter input is left-padded with zeros, so "7" is
        /// treated as "007".
        /// </summary>
        public string ConvertTriplet(string a)
        {
            if (a.Length == 0) { return ""; }
            if (a.Length == 1) { a = "0" + a; }
            if (a.Length == 2) { a = "0" + a; }
            // An all-zero group yields nothing, so it adds no words.
            if (a == "000") { return ""; }
            string r = "";
            // The connector goes between the hundreds part and the rest only when both are
            // nonzero: "105" gets it, while "100" and "050" do not.
            if (a.Substring(1, 2) != "00" && a.Substring(0, 1) != "0") { r = " و "; }
            return ConvertLetter(a.Substring(0, 1))+ r + ConvertPair(a.Substring(1, 2));
        }
        /// <summary>
        /// Returns the zero word for empty or all-zero input; otherwise it builds the text group by
        /// group, each nonzero group followed by its scale word and a trailing joiner when more
        /// nonzero groups follow.
        /// </summary>
        public string ConvertWord(string a)
        {
            string p="";
            if (a.Length == 0) { return "صفر"; }
            // Pads to exactly fifteen digits so the fixed Substring offsets below always line up
            // with the five groups; a fourteen-digit input gets one zero.
            if (a.Length == 1) { a = "0000000000000" + a; }
            if (a.Length == 2) { a = "000000000000" + a; }
            if (a.Length == 3) { a = "00000000000" + a; }
            if (a.Length == 4) { a = "0000000000" + a; }
            if (a.Length == 5) { a = "000000000" + a; }
            if (a.Length == 6) { a = "00000000" + a; }
            if (a.Length == 7) { a = "0000000" + a; }
            if (a.Length == 8) { a = "000000" + a; }
            if (a.Length == 9) { a = "00000" + a; }
            if (a.Length == 10) { a = "0000" + a; }
            if (a.Length == 11) { a = "000" + a; }
            if (a.Length == 12) { a = "00" + a; }
            if (a.Length == 13) { a = "0" + a; }
            if (a.Length == 14) { a = "0" + a; }
            if (a == "000000000000000") { return "صفر"; }
            if (a.Substring(0, 3) != "000")
            {
                p = p + ConvertTriplet(a.Substring(0, 3)) + " تریلیون";
                // After the top group, the joiner is added here only when the next group is itself
                // nonzero; the case where it is zero is handled in the else branch below.
                if (a.Substring(3, 12) != "000000000000" && a.Substring(3, 3) != "000") { p = p + " و"; }
            }
            if (a.Substring(3, 3) != "000")
            {
                p = p + ConvertTriplet(a.Substring(3, 3)) + " بیلیون";
                if (a.Substring(6, 9) != "000000000") { p = p + " و"; }
            }
            else
            {
                // With a zero second group after a nonzero top group, a joiner is appended anyway;
                // if no later group follows, the trim at the end removes it. Example:
                // 1,000,000,000,005 gives the top group's words, the joiner, then the word for
                // "005".
                if (a.Substring(0, 3) != "000") { p = p + " و"; }
            }
            if (a.Substring(6, 3) != "000")
            {
                p = p + ConvertTriplet(a.Substring(6, 3)) + " میلیون";
                if (a.Substring(9, 6) != "000000") { p = p + " و"; }
            }
            if (a.Substring(9, 3) != "000")
            {
                p = p + ConvertTriplet(a.Substring(9, 3)) + " هزار";
                if (a.Substring(12, 3) != "000") { p = p + " و"; }
            }
            if (a.Substring(12, 3) != "000") { p = p + ConvertTriplet(a.Substring(12, 3)); }
            // Drops one dangling two-character joiner, which remains when the last nonzero group
            // was not the final group, as with 1,000,000,000,000.
            if(p.EndsWith(" و")) { return p.Substring(0, p.Length - 2); }
            return p;
        }
        /// <summary>
        /// Maps a two-digit month code "01" through "12" to its name; any other string, including
        /// an unpadded "1", returns the fixed fallback word.
        /// </summary>
        public string ConvertMonthName(string a)
        {
            switch (a)
            {
                case "01": return "فروردین";
                case "02": return "اردیبهشت";
                case "03": return "خرداد";
                case "04": return "تیر";
                case "05": return "مرداد";
                case "06": return "شهریور";
                case "07": return "مهر";
                case "08": return "آبان";
                case "09": return "آذر";
                case "10": return "دی";
                case "11": return "بهمن";
                case "12": return "اسفند";
            }
            return "نامعلوم";
        }
        /// <summary>
        /// Any string that is not exactly ten characters returns the fixed error text; the
        /// separators at positions 4 and 7 are not checked.
        /// </summary>
        public string ConvertDate(string a)
        {
            if (a.Length != 10) { return "خطا در قالب تاریخ"; }
            // By default only the last two digits of the year are spelled: "1398/05/12" gives day
            // "12", month "05" and year "98".
            string r = ConvertWord(a.Substring(8, 2)) + " " + ConvertMonthName(a.Substring(5, 2)) + " " + ConvertWord(a.Substring(2, 2));
            // For a four-digit year above 1399 the whole year is spelled instead, so "1400/01/01"
            // uses "1400"; int.Parse throws if the first four characters are not an integer.
            if (int.Parse(a.Substring(0, 4)) > 1399) { r = ConvertWord(a.Substring(8, 2)) + " " + ConvertMonthName(a.Substring(5, 2)) + " " + ConvertWord(a.Substring(0, 4)); }
            return r;
        }
    }
}
