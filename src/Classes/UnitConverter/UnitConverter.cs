/*
 * Converts numeric values between units of length, mass, area, volume, time, pressure and
 * temperature, and formats the results as text. A static constructor fills Units with seven lists,
 * one for each of the UnitGroup.UnitGroups indexes 0 to 6. The Coefficient of each entry is its
 * size measured in its list's first unit, which has a coefficient of 1.0. Convert scales values
 * through that shared base unit, except for group 6, whose entries are matched by name and
 * converted through Celsius in ConvertTemperature. ConvertString passes Convert's result to
 * ToSuperscriptScientificNotation, which chooses between fixed and superscripted scientific
 * notation.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ValdaLor.Classes
{
    public class UnitConverter
    {
        private UnitGroup _group;

        private string _unitName;

        private string _unitPersianName;

        private string _unitSymbol;

        /// <summary>
        /// Gives how many base units of the group one of this unit equals, e.g. 1000.0 for
        /// Kilometer against Meter. Convert does not read it for the temperature group.
        /// </summary>
        private double _coefficient;

        /// <summary>
        /// Indexed by the same position as UnitGroup.UnitGroups, so Units[g] holds every unit that
        /// can be paired with another in group g. It is a public, writable static field that the
        /// static constructor sets.
        /// </summary>
        public static List<UnitConverter>[] Units;

        public UnitGroup Group
        {
            get
            {
                return _group;
            }

            set
            {
                _group = value;
            }
        }

        public string UnitName
        {
            get
            {
                return _unitName;
            }

            set
            {
                _unitName = value;
            }
        }

        public string UnitPersianName
        {
            get
            {
                return _unitPersianName;
            }

            set
            {
                _unitPersianName = value;
            }
        }

        public string UnitSymbol
        {
            get
            {
                return _unitSymbol;
            }

            set
            {
                _unitSymbol = value;
            }
        }

        public double Coefficient
        {
            get
            {
                return _coefficient;
            }

            set
            {
                _coefficient = value;
            }
        }

        /// <summary>
        /// Values are stored through the properties without any checks. A zero coefficient used as
        /// the target of Convert gives a double division by zero, so the result is Infinity or NaN
        /// rather than an exception.
        /// </summary>
        public UnitConverter(UnitGroup group, string unitName, string unitPersianName, string unitSymbol, double coefficient)
        {
            Group = group;
            UnitName = unitName;
            UnitPersianName = unitPersianName;
            UnitSymbol = unitSymbol;
            Coefficient = coefficient;
        }

        /// <summary>
        /// Produces the Persian name, the English name and the symbol, each on its own line, with a
        /// trailing newline after the symbol.
        /// </summary>
        public override string ToString() => UnitPersianName + Environment.NewLine + UnitName + Environment.NewLine + UnitSymbol + Environment.NewLine;

        public static string ConvertString(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            // Converts first, then formats, so the string holds the same double that Convert
            // returns, rounded to seven decimal places.
            return ToSuperscriptScientificNotation(Convert(value, fromUnit, toUnit));
        }

        public static double Convert(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            double result;
            // Only fromUnit's group decides the branch, so both units are expected to come from
            // the same Units list. Group 6 is the slot the static constructor fills with Celsius,
            // Fahrenheit and Kelvin.
            if (fromUnit.Group == UnitGroup.UnitGroups[6])
            {
                result = ConvertTemperature(value, fromUnit.UnitName, toUnit.UnitName);
            }
            else
            {
                // Scales into the base unit and then out of it. For example, 2 km to m gives 2 ×
                // 1000 / 1 = 2000, and 1 mile to km gives 1 × 1609.344 / 1000 = 1.609344.
                result = value * fromUnit.Coefficient / toUnit.Coefficient;
            }
            return result;
        }

        public static string ToSuperscriptScientificNotation(double value, int decimalPlaces = 7)
        {
            string text;
            // Scientific form is used only when the magnitude is above one million or is below one
            // millionth but not zero. Exactly 1000000 and 0 both stay in fixed form.
            if (Math.Abs(value) > 1000000.0 || (Math.Abs(value) < 1E-06 && value != 0.0))
            {
                // The E format writes a mantissa, the letter E and a signed exponent. For example,
                // 12345678 with seven places gives 1.2345678E+007.
                string text2 = value.ToString(string.Format("E{0}", decimalPlaces));
                int num = text2.IndexOf('E');
                if (num == -1)
                {
                    text = text2;
                }
                else
                {
                    string value2 = text2.Substring(0, num);
                    // int.TryParse accepts the sign and leading zeros, so +007 becomes 7 and -008
                    // becomes -8. If parsing fails, the unformatted E string is returned as it is.
                    if (!int.TryParse(text2.Substring(num + 1), out var result))
                    {
                        return text2;
                    }
                    string text3 = ConvertToSuperscript(result);
                    // For example, 1.2345678 and exponent 7 give 1.2345678×10⁷. A positive
                    // exponent shows no plus sign, because the int is turned back into text
                    // without one.
                    text = value2 + "×10" + text3;
                }
            }
            else
            {
                // Trailing zeros are trimmed first and then a dangling point, so 2.5 becomes
                // 2.5000000 and then 2.5, 100 becomes 100.0000000, then 100., then 100, and 0 ends
                // as 0.
                text = value.ToString(string.Format("F{0}", decimalPlaces)).TrimEnd('0').TrimEnd('.');
            }
            return text;
        }

        /// <summary>
        /// Maps each character of the exponent's decimal text to its superscript form. For example,
        /// -12 gives ⁻¹².
        /// </summary>
        public static string ConvertToSuperscript(int exponent)
        {
            string text = exponent.ToString();
            StringBuilder stringBuilder = new StringBuilder();
            string text2 = text;
            foreach (char c in text2)
            {
                switch (c)
                {
                    case '-':
                        stringBuilder.Append('⁻');
                        break;
                    case '+':
                        stringBuilder.Append('⁺');
                        break;
                    case '0':
                        stringBuilder.Append('⁰');
                        break;
                    case '1':
                        stringBuilder.Append('¹');
                        break;
                    case '2':
                        stringBuilder.Append('²');
                        break;
                    case '3':
                        stringBuilder.Append('³');
                        break;
                    case '4':
                        stringBuilder.Append('⁴');
                        break;
                    case '5':
                        stringBuilder.Append('⁵');
                        break;
                    case '6':
                        stringBuilder.Append('⁶');
                        break;
                    case '7':
                        stringBuilder.Append('⁷');
                        break;
                    case '8':
                        stringBuilder.Append('⁸');
                        break;
                    case '9':
                        stringBuilder.Append('⁹');
                        break;
                    // Any character other than a digit or a sign is copied unchanged.
                    default:
                        stringBuilder.Append(c);
                        break;
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Uses Celsius as a pivot: the first switch turns the input into Celsius and the second
        /// turns Celsius into the target. For example, 212 Fahrenheit gives (212 − 32) × 5 / 9 =
        /// 100 Celsius, then 100 + 273.15 = 373.15 Kelvin. The names must match the labels exactly,
        /// including case; any other name throws ArgumentException.
        /// </summary>
        private static double ConvertTemperature(double value, string fromUnitName, string toUnitName)
        {
            double result = fromUnitName switch
            {
                "Celsius" => value,
                "Fahrenheit" => (value - 32.0) * 5.0 / 9.0,
                "Kelvin" => value - 273.15,
                _ => throw new ArgumentException("Unsupported unit: " + fromUnitName),
            };
            // A from-name and to-name that are equal still pass through Celsius, so for example
            // Kelvin to Kelvin subtracts 273.15 and then adds it back.
            return toUnitName switch
            {
                "Celsius" => result,
                "Fahrenheit" => result * 9.0 / 5.0 + 32.0,
                "Kelvin" => result + 273.15,
                _ => throw new ArgumentException("Unsupported unit: " + toUnitName),
            };
        }

        /// <summary>
        /// Runs once, before the first use of Units or any static member of this class. It reads
        /// UnitGroup.UnitGroups at indexes 0 to 6, so that array must already hold at least seven
        /// entries.
        /// </summary>
        static UnitConverter()
        {
            List<UnitConverter>[] array = new List<UnitConverter>[7];
            List<UnitConverter>[] array2 = array;
            int num = 0;
            List<UnitConverter> list = new List<UnitConverter>();
            // The first entry of each list has coefficient 1.0 and is the base unit that every
            // other coefficient in the list is measured against.
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Meter", "متر", "M", 1.0));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Kilometer", "کیلومتر", "km", 1000.0));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Decimeter", "دسیمتر", "dm", 0.1));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Centimeter", "سانتیمتر", "cm", 0.01));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Millimeter", "میلیمتر", "mm", 0.001));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Micrometer", "میکرومتر", "μm", 0.000001));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Nanometer", "نانومتر", "nm", 1E-09));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Picometer", "پیکومتر", "pm", 1E-12));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Ångström", "آنگستروم", "Å", 1E-10));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Mile", "مایل", "mi", 1609.344));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Yard", "یارد", "yd", 0.9144));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Foot", "فوت", "ft", 0.3048));
            list.Add(new UnitConverter(UnitGroup.UnitGroups[0], "Inch", "اینچ", "in", 0.0254));
            array2[num] = list;
            List<UnitConverter>[] array3 = array;
            int num2 = 1;
            List<UnitConverter> list2 = new List<UnitConverter>();
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Kilogram", "کیلوگرم", "kg", 1.0));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Ton", "تن", "t", 1000.0));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Gram", "گرم", "g", 0.001));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Milligram", "میلیگرم", "mg", 1E-06));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Microgram", "میکروگرم", "μg", 1E-09));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Pound", "پوند", "lb", 0.45359237));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Ounce", "اونس", "oz", 0.02834952));
            // The three name strings of this entry are fetched from
            // StringTable2.StringTable.Lookup2 while the constructor runs, and the coefficient is
            // given inline.
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], StringTable2.StringTable.Lookup2(517164), StringTable2.StringTable.Lookup2(517182), StringTable2.StringTable.Lookup2(517196), 0.004608));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], "Carat", "قیراط", "ct", 0.0002));
            list2.Add(new UnitConverter(UnitGroup.UnitGroups[1], StringTable2.StringTable.Lookup2(517256), StringTable2.StringTable.Lookup2(517266), StringTable2.StringTable.Lookup2(517276), 1E-06));
            array3[num2] = list2;
            List<UnitConverter>[] array4 = array;
            int num3 = 2;
            List<UnitConverter> list3 = new List<UnitConverter>();
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Meter", "متر مربع", "m²", 1.0));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Kilometer", "کیلومتر مربع", "km²", 1000000.0));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square centimeter", "سانتیمتر مربع", "cm²", 0.0001));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square millimeter", "میلیمتر مربع", "mm²", 1E-06));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Hectare", "هکتار", "ha", 10000.0));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Acre", "آکر", "ac", 4046.8564224));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Mile", "مایل مربع", "mi²", 2589988.110336));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square Yard", "یارد مربع", "yd²", 0.83612736));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Circular Inch", "اینچ دایره‌ای", "circ", 0.00050670748));
            list3.Add(new UnitConverter(UnitGroup.UnitGroups[2], "Square inch", "اینچ مربع", "in²", 0.00064516));
            array4[num3] = list3;
            List<UnitConverter>[] array5 = array;
            int num4 = 3;
            List<UnitConverter> list4 = new List<UnitConverter>();
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Cubic Meter", "متر مکعب", "m³", 1.0));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Liter", "لیتر", "L", 0.001));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Milliliter", "میلی‌لیتر", "ml", 1E-06));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Cubic Centimeter", "سانتیمتر مکعب", "cm³", 1E-06));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], "Cubic Millimeter", "میلیمتر مکعب", "mm³", 1E-09));
            list4.Add(new UnitConverter(UnitGroup.UnitGroups[3], StringTable2.StringTable.Lookup2(518126), StringTable2.StringTable.Lookup2(518134), StringTable2.StringTable.Lookup2(518148), 1E-06));
            array5[num4] = list4;
            List<UnitConverter>[] array6 = array;
            int num5S = 4;
            List<UnitConverter> list5 = new List<UnitConverter>();
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Second", "ثانیه", "s", 1.0));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Millisecond", "میلی ثانیه", "ms", 0.001));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Microsecond", "میکرو ثانیه", "μs", 1E-06));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Minute", "دقیقه", "min", 60.0));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Hour", "ساعت", "h", 3600.0));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Day", "روز", "d", 86400.0));
            list5.Add(new UnitConverter(UnitGroup.UnitGroups[4], "Week", "هفته", "w", 604800.0));
            array6[num5S] = list5;
            List<UnitConverter>[] array7 = array;
            int num6 = 5;
            List<UnitConverter> list6 = new List<UnitConverter>();
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Pascal", "پاسکال", "Pa", 1.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Kilopascal", "کیلوپاسکال", "kPa", 1000.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Millibar", "میلی بار", "mbar", 100.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Psi", "psi", "psi", 6894.7572931));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Torr", "تور", "Torr", 133.32236842));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Millimeter of mercury", "میلی متر جیوه", "mmHg", 133.32238742));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Bar", "بار", "bar", 100000.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Atmosphere", "جو", "atm", 101325.0));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Inch of Mercury", "اینچ جیوه", "inHg", 3386.38864));
            list6.Add(new UnitConverter(UnitGroup.UnitGroups[5], "Millimeter of Mercury", "میلی متر جیوه", "mmHg", 133.32236842));
            array7[num6] = list6;
            List<UnitConverter>[] array8 = array;
            int num7 = 6;
            List<UnitConverter> list7 = new List<UnitConverter>();
            // These coefficients of 1.0 are never used by Convert, which converts this group by
            // name. The UnitName values must match the switch labels in ConvertTemperature.
            list7.Add(new UnitConverter(UnitGroup.UnitGroups[6], "Celsius", "سانتیگراد", "°C", 1.0));
            list7.Add(new UnitConverter(UnitGroup.UnitGroups[6], "Fahrenheit", "فارنهایت", "°F", 1.0));
            list7.Add(new UnitConverter(UnitGroup.UnitGroups[6], "Kelvin", "کلوین", "K", 1.0));
            array8[num7] = list7;
            // Units is published only after all seven slots are filled, so readers never see a
            // partly filled array through this field.
            Units = array;
        }
    }
}
