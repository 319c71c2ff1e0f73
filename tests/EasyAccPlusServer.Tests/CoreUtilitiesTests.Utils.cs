/*
 * Checks the Persian calendar, number-to-words and barcode helpers against fixed values.
 * Utils.DisplayData is static, so each test whose result depends on rounding or digit style
 * assigns a fresh DisplayInfo just before the call it checks.
 */
using System;
using PersianDateUtilities;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    // PersianDateHelper and Numeral: they build with ValdaLor.Code.Utils (src/Utilities/Code/Utils.cs),
    // whose DisplayData (DisplayInfo) sets the digits and the rounding of money.
    public partial class CoreUtilitiesTests
    {
        /// <summary>
        /// 20 March 2024 is 1 Farvardin 1403, the first day of the Persian year. It serves as a
        /// known pair for converting in both directions.
        /// </summary>
        private static readonly DateTime Nowruz1403 = new DateTime(2024, 3, 20);

        [Fact]
        public void StatusBarShowsThePersianDayAndDateAndTheDateReadsBack()
        {
            // as MainForm.OnFormLoad writes dateStatusLabel
            Assert.Equal("چهارشنبه  1 فروردین 1403", PersianDateHelper.GetPersianDayName(Nowruz1403) + "  " + PersianDateHelper.FormatLongPersianDate(Nowruz1403));
            Assert.Equal("1403/01/01", PersianDateHelper.FormatPersianDateNumeric(Nowruz1403));
            Assert.Equal(Nowruz1403, PersianDateHelper.ParsePersianDate("1403/01/01"));
            // Month and day need no zero padding. 1404/1/1 falls on 21 March 2025 because Esfand
            // 1403 has 30 days, as checked further down.
            Assert.Equal(new DateTime(2025, 3, 21), PersianDateHelper.ParsePersianDate("1404/1/1"));
        }

        [Fact]
        public void AmountIsWrittenInPersianWords()
        {
            // FormatMoney 0 applies no rounding, so all of 1250000 is spelled out.
            Utils.DisplayData = new DisplayInfo { FormatMoney = 0 };
            Assert.Equal("یک میلیون و دویست و پنجاه هزار", PersianDateHelper.NumberToWords(1250000));
        }

        [Fact]
        public void Ean13GetsItsOwnCheckDigitInTheBarcodeFontText()
        {
            // The weights alternate 1 and 3 from the left. 5+0+2+4+2+4 = 17 and (9+1+3+1+3+5)×3 =
            // 66, giving a total of 83, and 7 completes it to 90, a multiple of ten.
            Assert.Equal(7, Numeral.GetCheckSum("590123412345"));
            Assert.Equal("5JKLCDO*bcdefh+", Numeral.EAN13("5901234123450"));
        }

        [Fact]
        public void DateIsWrittenInWords()
        {
            Assert.Equal("یک فروردین هزار و چهارصد و سه", PersianDateHelper.FormatDateInWords(Nowruz1403));
        }

        [Fact]
        public void EsfandHasThirtyDaysOnlyInALeapYear()
        {
            Assert.Equal(30, PersianDateHelper.GetDaysInMonth(1403, 12));
            Assert.Equal(29, PersianDateHelper.GetDaysInMonth(1402, 12));
            // 1403 is a leap year, so its last day, Esfand 30, is 20 March 2025, the day before
            // 1404/1/1 above.
            Assert.Equal(new DateTime(2025, 3, 20), PersianDateHelper.GetLastDayOfMonth(1403, 12));
            Assert.True(PersianDateHelper.IsValidPersianDate("1403/12/30"));
            Assert.False(PersianDateHelper.IsValidPersianDate("1402/12/30"));
        }

        [Fact]
        public void NumberWordsSkipTheGroupsThatAreZero()
        {
            Assert.Equal("صفر", PersianDateHelper.NumberToWords("0"));
            Assert.Equal("یکصد و یک", PersianDateHelper.NumberToWords("101"));
            // Zero groups are dropped together with their joiner. 1005 reads as one thousand and
            // five, and 2000030 as two million and thirty.
            Assert.Equal("یک هزار و پنج", PersianDateHelper.NumberToWords("1005"));
            Assert.Equal("یک میلیون", PersianDateHelper.NumberToWords("1000000"));
            Assert.Equal("دو میلیون و سی", PersianDateHelper.NumberToWords("2000030"));
            Assert.Equal("سه میلیارد و چهل و دو", PersianDateHelper.NumberToWords("3000000042"));
        }

        [Fact]
        public void AmountInWordsIsRoundedAsMoneyIsShownAndKeepsItsSign()
        {
            Utils.DisplayData = new DisplayInfo { FormatMoney = 3 };
            // FormatMoney 3 rounds to thousands before spelling, so 1234567 is read as 1235000.
            Assert.Equal("یک میلیون و دویست و سی و پنج هزار", PersianDateHelper.NumberToWords(1234567));
            Utils.DisplayData = new DisplayInfo { FormatMoney = 0 };
            // A negative amount is spelled from its absolute value, with منفی placed in front.
            Assert.Equal("منفی دو هزار و پانصد", PersianDateHelper.NumberToWords(-2500));
            // money shown with decimals keeps them in words, in the place of their last digit
            Utils.DisplayData = new DisplayInfo { FormatMoney = -2 };
            // At two decimals, 12.05 names its 5 in hundredths.
            Assert.Equal("دوازده ممیز پنج صدم", PersianDateHelper.NumberToWords(12.05));
        }

        [Fact]
        public void DigitsFollowTheNumberLanguageSetting()
        {
            Utils.DisplayData = new DisplayInfo { NumberLanguage = 2 };
            // NumberLanguage 2 turns Latin digits and the decimal point into Persian digits and
            // "/". Setting 1 converts the same text back.
            Assert.Equal("۱۲۳۴/۵", PersianDateHelper.FormatDisplayNumberSeparated("1234.5"));
            Utils.DisplayData = new DisplayInfo { NumberLanguage = 1 };
            Assert.Equal("1234.5", PersianDateHelper.FormatDisplayNumberSeparated("۱۲۳۴/۵"));
        }

        [Fact]
        public void ChartKeysGroupPersianMonthsIntoSeasons()
        {
            Assert.Equal(14032, PersianDateHelper.GetPersianYearMonthLengthKey(new DateTime(2024, 6, 21)));
            // 21 June 2024 is 1 Tir 1403, month 4, which falls in season 2. The season key is
            // therefore year×10 + season, 14032, and the other key gives the same value for this
            // date. FormatPersianMonth instead takes year×100 + month.
            Assert.Equal(14032, PersianDateHelper.GetPersianYearSeasonKey(new DateTime(2024, 6, 21)));
            Assert.Equal("تابستان 1403", PersianDateHelper.FormatSeason(14032));
            Assert.Equal("تیر 1403", PersianDateHelper.FormatPersianMonth(140304));
        }

        [Fact]
        public void BarcodesArePaddedValidatedAndCheckedPerSymbology()
        {
            Assert.Equal("0AAAAJG*difahe+", Numeral.EAN13("96385074"));
            // Symbology 0 accepts an all-digit 13-character string and rejects one containing a
            // letter. Symbology 4 accepts capitals, digits, '-', space and '$' but not lower case.
            Assert.True(Numeral.BarcodeValid(0, "6260000000000"));
            Assert.False(Numeral.BarcodeValid(0, "62600A"));
            Assert.True(Numeral.BarcodeValid(4, "AB-12 $"));
            Assert.False(Numeral.BarcodeValid(4, "ab12"));
            // The Code39 text is the data placed between '*' start and stop characters.
            Assert.Equal("*AB12*", Numeral.Code39("AB12"));
            Assert.Equal("ÌABC!Î", Numeral.Code128("ABC"));
        }
    }
}
