// The namespaces LicenseManager.cs imports from its obfuscated library. g9BNZX2KpOvKlUAxp26 gives it Int128
// (net48 has no System.Int128): a 128-bit signed integer with the operations LicenseManager uses, held in a
// BigInteger. WX7nZ85DTpesRBbme1P gives it nothing the file still uses.
using System.Globalization;
using System.Numerics;

namespace g9BNZX2KpOvKlUAxp26
{
    public struct Int128
    {
        private readonly BigInteger value;

        private Int128(BigInteger value)
        {
            this.value = value;
        }

        public static Int128 Parse(string s) => Parse(s, NumberStyles.Integer);

        // Like Int128's own Parse, hex digits read as a positive number (BigInteger would read "8..." as negative).
        public static Int128 Parse(string s, NumberStyles style) =>
            new Int128(BigInteger.Parse((style & NumberStyles.AllowHexSpecifier) != 0 ? "0" + s : s, style, CultureInfo.InvariantCulture));

        public static explicit operator Int128(int value) => new Int128(value);
        public static explicit operator int(Int128 value) => (int)value.value;
        public static explicit operator long(Int128 value) => (long)value.value;

        public static Int128 operator *(Int128 a, Int128 b) => new Int128(a.value * b.value);
        public static Int128 operator /(Int128 a, Int128 b) => new Int128(a.value / b.value);
        public static Int128 operator %(Int128 a, Int128 b) => new Int128(a.value % b.value);
        public static bool operator <(Int128 a, Int128 b) => a.value < b.value;
        public static bool operator >(Int128 a, Int128 b) => a.value > b.value;
        public static bool operator ==(Int128 a, Int128 b) => a.value == b.value;
        public static bool operator !=(Int128 a, Int128 b) => a.value != b.value;

        public override bool Equals(object obj) => obj is Int128 other && value == other.value;
        public override int GetHashCode() => value.GetHashCode();
    }
}

namespace WX7nZ85DTpesRBbme1P
{
}
