/*
 * Checks UnitConverter on lengths, masses and temperatures, picked by their places in the Units
 * table. It also checks the texts DateTransliterator returns for input it refuses.
 */
using System;
using DateConversion;
using ValdaLor.Classes;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // String table and core utilities: unit conversion, date transliteration.
    // The tests of PersianDateHelper and Numeral stand in CoreUtilitiesTests.Utils.cs.
    public partial class CoreUtilitiesTests
    {
        [Fact]
        public void ConvertsBetweenUnitsOfOneGroup()
        {
            // Units is indexed by group, then by unit: group 0 holds the lengths and group 1 the
            // masses used here.
            UnitConverter metre = UnitConverter.Units[0][0], kilometre = UnitConverter.Units[0][1];
            UnitConverter gram = UnitConverter.Units[1][2], mithqal = UnitConverter.Units[1][7];

            // ConvertString writes an ordinary-sized result plainly, so 2.5 km is 2500 m.
            Assert.Equal("2500", UnitConverter.ConvertString(2.5, kilometre, metre));
            // The last argument sets the comparison to 9 decimal places.
            Assert.Equal(4.608, UnitConverter.Convert(1, mithqal, gram), 9);
        }

        [Fact]
        public void TemperaturesGoByFormulaAndLargeOrSmallResultsBySuperscriptPowers()
        {
            UnitConverter celsius = UnitConverter.Units[6][0], fahrenheit = UnitConverter.Units[6][1], kelvin = UnitConverter.Units[6][2];
            // Temperatures use offsets as well as factors: 100 °C is 212 °F, -40 is the same on
            // both scales, and 0 °C is 273.15 K.
            Assert.Equal(212.0, UnitConverter.Convert(100, celsius, fahrenheit), 9);
            Assert.Equal(-40.0, UnitConverter.Convert(-40, fahrenheit, celsius), 9);
            Assert.Equal(273.15, UnitConverter.Convert(0, celsius, kelvin), 9);

            UnitConverter kilometre = UnitConverter.Units[0][1], picometre = UnitConverter.Units[0][7];
            // 1 km is 10^15 pm. Results this large or this small are written with seven decimals
            // and a superscript power of ten.
            Assert.Equal("1.0000000×10¹⁵", UnitConverter.ConvertString(1, kilometre, picometre));
            Assert.Equal("1.0000000×10⁻¹⁵", UnitConverter.ConvertString(1, picometre, kilometre));
        }

        [Fact]
        public void DateTransliteratorRefusesADateNotWrittenYyyyMmDd()
        {
            var transliterator = new DateTransliterator();
            // A month written without its leading zero is refused with an error text, and month 13
            // gets the unknown-name text.
            Assert.Equal("خطا در قالب تاریخ", transliterator.ConvertDate("1403/1/1"));
            Assert.Equal("نامعلوم", transliterator.ConvertMonthName("13"));
        }
    }
}
