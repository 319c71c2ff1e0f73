/*
 * Static barcode helpers that compute EAN-13 check digits, turn digit strings into character
 * sequences for EAN-13 and Code 128 output, and wrap Code 39 values between fixed entries. They
 * also check a barcode against a numeric type and reparse a formatted number. The methods are
 * independent of each other and share only the string table for fixed fragments.
 */
using System;
using System.Text.RegularExpressions;

namespace ValdaLor.Classes;

public class Numeral
{
	/// <summary>
	/// Normalises the input to 12 digits: a 13-character input drops its last character, 12- and
	/// 8-character inputs drop their last character and gain a leading string-table entry, and
	/// shorter inputs are left-padded with an entry. It then appends the check digit and maps
	/// digits to letters: the first digit stays as it is, the second becomes 'A'+d, and the last
	/// six become 'a'+d.
	/// </summary>
	public static string EAN13(string chaine)
	{
		int index;
		if (chaine.Length == 13)
		{
			chaine = chaine.Substring(0, 12);
		}
		else if (chaine.Length == 12)
		{
			chaine = StringTable2.StringTable.Lookup2(-412943771 >> 3 ^ -51619696) + chaine.Substring(0, 11);
		}
		else if (chaine.Length == 8)
		{
			chaine = StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558516799) + chaine.Substring(0, 7);
		}
		else if (chaine.Length < 12)
		{
			for (int missing = 12 - chaine.Length, i = 0; i < missing; i++)
			{
				chaine = StringTable2.StringTable.Lookup2(1078350760 ^ 1078350964) + chaine;
			}
		}
		int sum = 0;
		string text = "";
		// Odd positions are weighted 3 and even positions 1. For 400638133393 the sum is 3×23 + 20
		// = 89, so the check digit is (10 − 9) % 10 = 1.
		for (index = 1; index < 12; index += 2)
		{
			sum += Convert.ToInt32(chaine.Substring(index, 1));
		}
		sum *= 3;
		for (index = 0; index < 12; index += 2)
		{
			sum += Convert.ToInt32(chaine.Substring(index, 1));
		}
		chaine += ((10 - sum % 10) % 10).ToString();
		text = chaine.Substring(0, 1) + ((char)(65 + Convert.ToInt32(chaine.Substring(1, 1)))).ToString();
		int first = Convert.ToInt32(chaine.Substring(0, 1));
		// Digits 2 to 6 use either 'A'+d or 'K'+d, chosen per position by the first digit; a first
		// digit of 4 gives the pattern K, A, A, K, K.
		for (index = 2; index <= 6; index++)
		{
			bool useSetA = false;
			switch (index)
			{
			case 2:
				if (first >= 0 && first <= 3)
				{
					useSetA = true;
				}
				break;
			case 3:
				switch (first)
				{
				case 0:
				case 4:
				case 7:
				case 8:
					useSetA = true;
					break;
				}
				break;
			case 4:
				if (first == 0 || first == 1 || first == 4 || first == 5 || first == 9)
				{
					useSetA = true;
				}
				break;
			case 5:
				switch (first)
				{
				case 0:
				case 2:
				case 5:
				case 6:
				case 7:
					useSetA = true;
					break;
				}
				break;
			case 6:
				switch (first)
				{
				case 0:
				case 3:
				case 6:
				case 8:
				case 9:
					useSetA = true;
					break;
				}
				break;
			}
			if (useSetA)
			{
				text += ((char)(65 + Convert.ToInt32(chaine.Substring(index, 1)))).ToString();
			}
			else
			{
				text += ((char)(75 + Convert.ToInt32(chaine.Substring(index, 1)))).ToString();
			}
		}
		text += StringTable2.StringTable.Lookup2(-1905052234 >> 2 ^ -476212153);
		for (index = 7; index <= 12; index++)
		{
			text += ((char)(97 + Convert.ToInt32(chaine.Substring(index, 1)))).ToString();
		}
		text += StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6003532);
		return text;
	}

	/// <summary>
	/// Types 0 and 1 need a regex match and fewer than 14 characters; types 2 and 3 defer to
	/// StringTools.CodeASCII and types 4 and 5 to StringTools.Code39. Any other type is invalid.
	/// </summary>
	public static bool BarcodeValid(int barcodeType, string barcode)
	{
		bool result = false;
		switch (barcodeType)
		{
		case 0:
		case 1:
			if (Regex.IsMatch(barcode, StringTable2.StringTable.Lookup2(1814884123 ^ 1814774485)) && barcode.Length < 14)
			{
				result = true;
			}
			break;
		case 2:
		case 3:
			if (StringTools.CodeASCII(barcode))
			{
				result = true;
			}
			break;
		case 4:
		case 5:
			if (StringTools.Code39(barcode))
			{
				result = true;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 unless the input is exactly 12 characters long. Even indexes are weighted 1 and
	/// odd indexes 3, and the result is the distance up to the next multiple of ten, so a sum of 89
	/// gives 1 and a sum of 90 gives 0.
	/// </summary>
	public static int GetCheckSum(string eanCode)
	{
		if (eanCode.Length != 12)
		{
			return 0;
		}
		double sum = 0.0;
		for (int i = 0; i < eanCode.Length; i++)
		{
			int digit = Convert.ToInt32(eanCode[i].ToString());
			sum += (i % 2 == 0) ? digit : (3 * digit);
		}
		return (int)(Math.Ceiling(sum / 10.0) * 10.0 - sum);
	}

	/// <summary>
	/// Starts from 104, adds each character's (code − 32) times its 1-based position, and takes the
	/// total mod 103; for "A" that is (104 + 33) % 103 = 34, output as char 66 'B'. Values from 95
	/// to 102 map instead to the eight high characters 'Ã' through 'Ê'. Only the input and this
	/// check character are returned, between two string-table entries.
	/// </summary>
	public static string Code128(string x)
	{
		int index = 0;
		int checksum = 0;
		char[] highChars = new char[8] { 'Ã', 'Ä', 'Å', 'Æ', 'Ç', 'È', 'É', 'Ê' };
		int[] values = new int[x.Length + 3];
		int length = x.Length;
		values[0] = 104;
		checksum = 104;
		for (index = 0; index < length; index++)
		{
			values[index + 1] = x[index] - 32;
			int weight = index + 1;
			checksum += weight * values[index + 1];
		}
		values[index + 1] = checksum % 103;
		values[index + 2] = 106;
		char checkValue = (char)values[index + 1];
		char checkChar = ((checkValue > '^') ? highChars[checkValue - 95] : ((char)(checkValue + 32)));
		return StringTable2.StringTable.Lookup2(-664621423 ^ -664468659) + x + checkChar + StringTable2.StringTable.Lookup2(228443958 ^ 228223700);
	}

	public static string Code39(string barcode)
	{
		return StringTable2.StringTable.Lookup2(unchecked(-884483533 + -407305430) ^ -1291746185) + barcode + StringTable2.StringTable.Lookup2(-118033059 ^ -117986185);
	}

	/// <summary>
	/// For negative values the sign is removed before formatting and restored after parsing. Both
	/// branches strip an entry from the text ToNumberStringList returns and parse the remainder.
	/// </summary>
	public static double ToNumberStringDouble(double value, bool money)
	{
		if (value >= 0.0)
		{
			return double.Parse(ValdaLor.Code.Utils.ToNumberStringList(value, money).Replace(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133645228), ""));
		}
		value *= -1.0;
		return double.Parse(ValdaLor.Code.Utils.ToNumberStringList(value, money).Replace(StringTable2.StringTable.Lookup2(742088190 ^ 742000258), "")) * -1.0;
	}
}
