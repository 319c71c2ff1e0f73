using System;
using System.Collections.Generic;
using System.Text;
using PersianDateUtilities;
using ValdaLor.Classes;

namespace ValdaLor.Classes
{

    public class StringTools
    {

        #region Code ASCII

        /// <summary>
        /// برسی رشته ای که همه اعضای ان در بین اسکی ها هستند
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool CodeASCII(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                // Anything above 127, the top of 7-bit ASCII, fails. An empty string returns true.
                if (str[i] > 127) return false;
            }
            return true;
        }

        #endregion

        #region Code39

        /// <summary>
        /// برسی انکه اعضا رشته بارکد 39 را تایید کنند
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool Code39(string str)
        {
            // Only the Code 39 data set passes: digits, capital letters and - . space $ / + %.
            // Lowercase letters and '*' fail. An empty string returns true.
            for (int i = 0; i < str.Length; i++)
            {
                if (((str[i] < '0' || str[i] > '9') &&
                    (str[i] < 'A' || str[i] > 'Z') &&
                    (str[i] != '-') &&
                    (str[i] != '.') &&
                    (str[i] != ' ') &&
                    (str[i] != '$') &&
                    (str[i] != '/') &&
                    (str[i] != '+') &&
                    (str[i] != '%'))) return false;
            }
            return true;
        }

        #endregion

        #region Input Number

        /// <summary>
        /// تعیین رشته ورودی عدد است یا خیر
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumber(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            if (str == "-" || str == "/" || str == ".") return false;

            #region Remove "." & "/"

            if (str.Contains("..")) return false;
            // Rejects input made only of dots and spaces, e.g. " . ".
            if (str.Replace(".", "").Trim() == "") return false;

            #endregion

            str = str.Trim();

            // The 20-character limit applies after trimming, matching the buffer limit in
            // GetExcellNumber.
            if (string.IsNullOrEmpty(str) || str.Length > 20) return false;

            int minus = 0, fesle = 0, nokte = 0;

            for (int i = 0; i < str.Length; i++)
            {
                Char ch = str[i];

                if (ch == '.')
                {
                    nokte++;
                    if (nokte > 1) return false;
                }
                else if (ch == '/')
                {
                    fesle++;
                    if (fesle > 1) return false;
                }
                else if (ch == '-')
                {
                    // A minus sign is allowed only first or last. "12-" passes, and
                    // GetExcellNumber moves the trailing sign to the front.
                    if (i > 0 && i < str.Length - 1) return false;
                    minus++;
                    if (minus > 1) return false;
                }
                else if (ch < '0' || ch > '9')
                {
                    // Persian digits ۰ to ۹ are accepted as well as Latin ones. A comma is allowed
                    // anywhere and any number of times, as a grouping separator.
                    if (ch < '۰' || ch > '۹')
                        if (ch != ',') return false;
                }
            }

            return true;
        }

        #endregion

        #region Excell Number

        /// <summary>
        /// تبدیل عدد به فرمت اکسل
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetExcellNumber(string str)
        {
            // maxCapacity is 20, so an append longer than 20 characters throws. Input that is
            // empty after trimming makes the index below throw.
            StringBuilder sb = new StringBuilder(Math.Min(str.Length, 20), 20);
            sb.Append(PersianDateHelper.ToLatinDigits(str.Trim()));
            if (sb[sb.Length - 1] == '-')
            {
                sb.Remove(sb.Length - 1, 1);
                sb.Insert(0, '-');
            }

            // Example: "1,234/5-" becomes "-1234.5". Commas are dropped and '/' serves as the
            // decimal point.
            sb.Replace(",", "").Replace('/', '.');

            return sb.ToString();
        }
        #endregion

        #region Add Hidden Char

        /// <summary>
        /// اضافه کردن یک حرف مخفی به انتهای رشته
        /// </summary>
        /// <returns></returns>
        public static string AddHiddenChar()
        {
            // Character 31 is the ASCII unit separator, a control character that does not print.
            return ((Char)31).ToString();
        }

        /// <summary>
        /// اضافه کردن  یک رشته مخفی به انتهای رشته
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string AddHiddenChar(string str)
        {
            if (string.IsNullOrEmpty(str)) return "";

            // A string whose second character is NUL yields empty instead of being marked.
            if (str.Length > 1 && (int)str[1] == 0) return "";

            return str + StringTools.AddHiddenChar();
        }

        #endregion

        #region Shenasnameh Serial

        /// <summary>
        /// تفکیک قسمتهای شماره سریال ثبت شده در فاکتور
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="seriNumber"></param>
        /// <param name="seriText"></param>
        /// <returns></returns>
        public static string GetShenasnamehSerial(string serialNumber, string seriNumber, string seriText)
        {
            // Example: ("", "12", "X") gives "12#X", and ("A1", "12", "X") gives "A1 \n 12 #\n X".
            if (seriNumber == "" && seriText == "")
            {
                return serialNumber;
            }
            else
            {
                if (serialNumber == "")
                {
                    return (seriNumber + "#" + seriText).Trim();
                }
                else
                {
                    return (serialNumber + " \n " + seriNumber + " #\n " + seriText).Trim();
                }
            }
        }

        #endregion

        #region English String

        /// <summary>
        /// تعیین انکه این رشته به زبان انگلیسی است یا خیر
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsEnglishString(string str)
        {
            foreach (char ch in str)
            {
                // Any character up to 255 passes, so Latin-1 accented letters count as English. An
                // empty string returns true.
                if (ch > 255)
                    return false;
            }
            return true;
        }

        #endregion

        #region Reverse

        public static string Reverse(string s)
        {
            // Reverses UTF-16 code units, so surrogate pairs and combining marks end up split or
            // out of order.
            char[] charArray = s.ToCharArray();
            System.Array.Reverse(charArray);
            return new string(charArray);
        }
        #endregion
    }

}
