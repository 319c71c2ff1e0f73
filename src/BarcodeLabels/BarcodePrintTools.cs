/*
 * Builds printer markup strings for barcode label sheets. Each public builder writes a header from
 * PrintSupport, picks one font command through GetBarcodeFont, and then walks every value row in
 * BarcodeV. For each column it uses the language code of the field name to choose the cell: an
 * encoded barcode, the label logo text, or plain text. Cells are grouped into rows of
 * BarcodeItemsInRow with CrLf elements. The sheet ends with a partial paper cut.
 */
using System.Collections.Generic;
using System.Drawing;
using ValdaLor.Code;
using System.Text;

using ValdaLor.Classes;

namespace BarcodeLabels
{
    class BarcodeLabelBuilder : PrintSupport
    {
     
        /// <summary>
        /// Joins a prefix chosen by barcodeType with a size suffix chosen by both barcodeType and
        /// fontSize. A type outside 0–5 gives an empty prefix, and a fontSize outside 0–2 gives an
        /// empty suffix. For example, type 1 with size 2 gives "4408" + "14" = "440814".
        /// </summary>
        static string GetBarcodeFont(int barcodeType, int fontSize)
        {
            string Name="";
            switch (barcodeType)
            {
                case 0:
                    Name = "4402";
                    break;
                case 1:
                    Name = "4408";
                    break;
                case 2:
                    Name = "4401";
                    break;
                case 3:
                    Name = "4301"; 
                    break;
                case 4:
                    Name = "4400";
                    break;
                case 5:
                    Name = "4300"; 
                    break;
            }
            string d = "";
             // Types 0 and 1 each have their own suffix table, while types 2/3 and 4/5 share one
             // table per pair. The same pairs select the encoder in the builders.
             switch (barcodeType)
            {
                case 0:
                    if (fontSize == 0)
                    { d = "6"; }
                    else if (fontSize == 1)
                    { d = "8"; }
                    else if (fontSize == 2)
                    {  d = "12"; }
                    break;
                case 1:
                    if (fontSize == 0)
                    { d = "6"; }
                    else if (fontSize == 1)
                    { d = "9"; }
                    else if (fontSize == 2)
                    {  d = "14";  }
                    break;
                case 2:case 3:
                    if (fontSize == 0)
                    { d = "8"; }
                    else if (fontSize ==1)
                    { d = "7"; }
                    else if (fontSize == 2)
                    { d = "9";}
                    break;
                case 4: case 5:
                    if (fontSize == 0)
                    { d = "5";}
                    else if (fontSize == 1)
                    { d = "6"; }
                    else if (fontSize == 2)
                    { d = "6";}
                    break;
             }
            return Name+d;
        }
      

        /// <summary>
        /// طباعه الباركود
        ///(الاسماء,القيم,زر الشعار,سعر الصنف?,مسافه الشعار)
        /// </summary>
        public static string BuildLabelSheet(List<string> BarcodeF, List<string[]> BarcodeV, bool Logo, bool PriceF, 
       int BarcodeItemsInRow,int BarcodeNo,int BarcodeFont, int BarcodeFontUp, int FourceFontWeight,int BarcodeSpaceInVerticalLogo)
        {
            // Computed once before the loop and reused in every barcode cell.
            string fontCommand = GetBarcodeFont(BarcodeNo, BarcodeFont);

            DisplayInfo d = Utils.DisplayData;
            Font[] font;
            string logoSize;
            StringBuilder BarcodeData = new StringBuilder();
            // BuildHeader also fills the font array. font[4] is read for every column width below,
            // so the array must hold at least five fonts.
            BarcodeData.Append(PrintSupport.BuildHeader(Logo, out font, out logoSize));
            
            // The size of the logo text cell depends on the Logo flag: A4 size when true, A5 size
            // when false.
            string logoWidth = d.LogoSizeA4;
            if (!Logo)
            {
                logoWidth = d.LogoSizeA5;
            }
            // The two-unit top spacing is emitted only when BarcodeFontUp is zero.
            string verticalSpace = "<PosVerticalSpace Times='2'/>";
            if (BarcodeFontUp != 0)
            {
                verticalSpace = "";
            }
            BarcodeData.Append("<BarcodeStart><AlignCenter/>" + verticalSpace + "");
            // i counts cells placed in the current row, and f records that the row's opening CrLf
            // has been written. With 3 items per row and 7 value rows, an opening CrLf comes
            // before items 1, 4 and 7. A closing CrLf follows items 3 and 6, and the final check
            // adds one after item 7.
            int i = 0;
            bool f = false;
            foreach (string[] s in BarcodeV)
            {
                // While i stays below the row size, this test turns on f alone, so it fires only
                // for the first item after a reset.
                if (i < BarcodeItemsInRow & !f)
                {
                    BarcodeData.Append("<CrLf/>");
                    f = true;
                }

                BarcodeData.Append("<AlignCenter/>");
                // Each value row becomes one align block. Its width comes from font[4] and the
                // three layout integers.
                BarcodeData.Append("<align width=\"" + PrintSupport.ColumnWidth(font[4], BarcodeFontUp, FourceFontWeight, BarcodeSpaceInVerticalLogo) + "\">");

                // The loop runs by BarcodeF.Count and indexes s with the same r, so every row
                // array must be at least as long as the field list. An empty value skips that
                // column entirely.
                for (int r = 0; r < BarcodeF.Count; r++)
                {
                    if (s[r] != "")
                    {
                        // The column kind comes from CellFormatter.LangCode of the field name:
                        // "ss" or "sr" gives a barcode, "la" gives the logo text, and anything
                        // else gives plain text.
                        if (CellFormatter.LangCode(BarcodeF[r]) == "ss" || CellFormatter.LangCode(BarcodeF[r]) == "sr")
                        {
                            // A value that fails BarcodeValid for the selected type writes nothing
                            // for this cell.
                            if (ValdaLor.Classes.Numeral.BarcodeValid(BarcodeNo, s[r]))
                            {
                                string value = s[r];
                                // The type pairs choose the encoder: 0/1 EAN13, 2/3 Code128 and
                                // 4/5 Code39. Any other BarcodeNo leaves the raw value in place.
                                switch (BarcodeNo)
                                {
                                    case 0:
                                    case 1:
                                        value = ValdaLor.Classes.Numeral.EAN13(value);//EAN13
                                        break;
                                    case 2:
                                    case 3:
                                        value = ValdaLor.Classes.Numeral.Code128(value);//Code128
                                        break;
                                    case 4:
                                    case 5:
                                        value = ValdaLor.Classes.Numeral.Code39(value);//Code39
                                        break;
                                }
     
                                // With PriceF set, a Space element comes before the barcode inside
                                // the font block.
                                string prec = "";
                                if (PriceF)
                                {
                                    prec = "<Space/>";
                                }
                                // The barcode is nested as align 9, then font, then align 50. The
                                // closing tags on the later Append must stay in that reverse
                                // order.
                                BarcodeData.Append("<align width='9' >");
                                BarcodeData.Append("<font>" + prec + "" +
                                  "<align width='50'>" + fontCommand + "<BarcodeHri/>" +
                                   "<Barcode>" + value + "</Barcode></align>");
                                BarcodeData.Append("</font></align>");
                            }
                        }
                        else if (CellFormatter.LangCode(BarcodeF[r]) == "la")
                        {
                            string prec = "";
                            if (PriceF)
                            {
                                prec = "<Space/>";
                            }

                            BarcodeData.Append("<align width='55' >");
                            // This cell prints LabelTemplate.LogoText rather than s[r]. The value
                            // only decides whether the cell appears.
                            BarcodeData.Append("<AlignCenter/>" + prec + "<font size='" + logoWidth + "' >" + LabelTemplate.LogoText + "</font>");
                            BarcodeData.Append("</align>");
                        }
                        else
                        {
                            BarcodeData.Append("<AlignCenter/>");

                            if (PriceF)
                            {
                                // With PriceF set, the converted field name is printed before the
                                // converted value, separated by a Space on the same line.
                                BarcodeData.Append("<font>" + CellFormatter.LangCode(BarcodeF[r]) + "</font><Space/>");
                            }
                            BarcodeData.Append("<font>" + CellFormatter.LangCode(s[r]) + "</font>");

                            BarcodeData.Append("<BarcodeHri/>");
                        }
                     
                    }
                }
                BarcodeData.Append("</align>");
                BarcodeData.Append("<CrLf/>");
                // When i reaches BarcodeItemsInRow, an extra CrLf ends the row, and both counters
                // reset so the next item opens a new row.
                i++;
                if (i == BarcodeItemsInRow)
                {
                    BarcodeData.Append("<CrLf/>");
                    i = 0;
                    f = false;
                }
            }
            // Closes a partly filled last row. A full last row has already reset f, so no extra
            // line is added.
            if (f)
            {
                BarcodeData.Append("<CrLf/>");
            }
           BarcodeData.Append("</BarcodeStart>");

           // The partial cut comes after the closing BarcodeStart, once for the whole sheet.
           BarcodeData.Append("<PosPartialCutPaper/>");
            return BarcodeData.ToString();
        }
     
        /// <summary>
        /// Builds the same cell and row layout as BuildLabelSheet, with these differences. The
        /// header comes from BuildFishHeader, and there is no logo flag. The logo text size is
        /// always LogoSizeFish, and the top spacing is five units. The price label is followed by
        /// CrLf instead of Space.
        /// </summary>
        public static string BuildFishLabelSheet(List<string> BarcodeF, List<string[]> BarcodeV, bool PriceF,
                    int BarcodeItemsInRow, int BarcodeNo, int BarcodeFont, int BarcodeFontUp, int FourceFontWeight, int BarcodeSpaceInVerticalLogo)
        {
            string fontCommand = GetBarcodeFont(BarcodeNo,BarcodeFont);
            DisplayInfo d = Utils.DisplayData;
            string BarcodeSize;
            Font[] font;
            StringBuilder BarcodeData = new StringBuilder();
            // The font array filled here supplies font[4] for every column width, so it needs at
            // least five entries.
            BarcodeData.Append(PrintSupport.BuildFishHeader( out font,out BarcodeSize));            
            string logoWidth = d.LogoSizeFish;
            // Five units of top spacing, dropped when BarcodeFontUp is non-zero.
            string verticalSpace = "<PosVerticalSpace Times='5'/>";
            if (BarcodeFontUp != 0)
            {
                verticalSpace = "";
            }
            BarcodeData.Append("<BarcodeStart><AlignCenter/>" + verticalSpace+"");
            int i = 0;
            bool f = false;
            foreach (string[] s in BarcodeV)
            {
                // As in BuildLabelSheet, this test fires only at the start of a row, because f is
                // cleared only when a row fills.
                if (i < BarcodeItemsInRow & !f)
                {
                    BarcodeData.Append("<CrLf/>");
                    f = true;
                }
                BarcodeData.Append("<AlignCenter/>");
                BarcodeData.Append("<align width=\"" + PrintSupport.ColumnWidth(font[4], BarcodeFontUp, FourceFontWeight, BarcodeSpaceInVerticalLogo) + "\">");

                for (int r = 0; r < BarcodeF.Count; r++)
                {
                    // An empty value skips the column, and each row array must be at least as long
                    // as BarcodeF.
                    if (s[r] != "")
                    {
                        if (CellFormatter.LangCode(BarcodeF[r]) == "ss" || CellFormatter.LangCode(BarcodeF[r]) == "sr")
                        {
                            // Values that fail validation for the chosen type leave the cell out
                            // without any marker.
                            if (ValdaLor.Classes.Numeral.BarcodeValid(BarcodeNo, s[r]))
                            {
                                string value = s[r];
                                // The encoder pairs match those in BuildLabelSheet and the prefix
                                // pairs in GetBarcodeFont.
                                switch (BarcodeNo)
                                {
                                    case 0:
                                    case 1:
                                        value = ValdaLor.Classes.Numeral.EAN13(value);//EAN13
                                        break;
                                    case 2:
                                    case 3:
                                        value = ValdaLor.Classes.Numeral.Code128(value);//Code128
                                        break;
                                    case 4:
                                    case 5:
                                        value = ValdaLor.Classes.Numeral.Code39(value);//Code39
                                        break;
                                }
                                string prec = "";
                                if (PriceF)
                                {
                                    prec = "<Space/>";
                                }
        
                                BarcodeData.Append("<align width='9' >");
                                BarcodeData.Append("<font>" + prec +
                                  "<align width='50'>" + fontCommand +
                                    "<BarcodeHri/><Barcode>" + value + "</Barcode></align>");
                                BarcodeData.Append("</font></align>");
                            }
                        }
                        else if (CellFormatter.LangCode(BarcodeF[r]) == "la")
                        {
                            string prec = "";
                            if (PriceF)
                            {
                                prec = "<Space/>";
                            }

                            BarcodeData.Append("<align width='55' >");
                            // The text printed is always LabelTemplate.LogoText at the fish logo
                            // size. The row value only gates it.
                            BarcodeData.Append("<AlignCenter/>" + prec + "<font size='" + logoWidth + "' >" + LabelTemplate.LogoText + "</font>");
                            BarcodeData.Append("</align>");
                        }
                        else
                        {
                            BarcodeData.Append("<AlignCenter/>");
                            if (PriceF)
                            {
                                // Here a CrLf separates the label from the value, so the field
                                // name sits on its own line above the value.
                                BarcodeData.Append("<font>" + CellFormatter.LangCode(BarcodeF[r]) + "</font><CrLf/>");
                            }
                            BarcodeData.Append("<font>" + CellFormatter.LangCode(s[r]) + "</font>");                            
                            BarcodeData.Append("<BarcodeHri/>");
                        }
                    }
                }
                BarcodeData.Append("</align>");
                BarcodeData.Append("<CrLf/>");

                i++;
                // A full row gets an extra CrLf and resets i and f for the next row.
                if (i == BarcodeItemsInRow)
                {
                    BarcodeData.Append("<CrLf/>");
                    i = 0;
                    f = false;
                }
            }
            // Ends a partly filled final row.
            if (f)
            {
                BarcodeData.Append("<CrLf/>");
            }
            BarcodeData.Append("</BarcodeStart>");
            BarcodeData.Append("<PosPartialCutPaper/>");
            return BarcodeData.ToString();
        }   
    }            
}
