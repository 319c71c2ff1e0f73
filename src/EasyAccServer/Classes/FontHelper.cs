/*
 * Checks the installed font families for one whose name contains the given text, case-sensitively,
 * so "Arial" also matches "Arial Black".
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace ValdaLor.Classes
{
    public class FontHelper
    {
        public static bool HasFont(string fontName)
        {
            InstalledFontCollection fonts = new InstalledFontCollection();
            foreach (FontFamily font in fonts.Families)
            {
                if (font.Name.Contains(fontName))
                    { return true; }
            }
            return false;

        }
    }
}
