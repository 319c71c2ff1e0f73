/*
 * One shared dictionary maps text numbers to strings; only number 205 is filled here.
 */
using System.Collections.Generic;

namespace ValdaLor.Code
{
    // Interface texts by number.
    public static class Lang
    {
        public static class CurrentLanguage
        {
            public static Dictionary<int, string> LANGList = new Dictionary<int, string>
            {
                { 205, "کاربر: " }
            };
        }
    }
}
