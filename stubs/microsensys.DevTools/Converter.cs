// Stand-in for the microsensys.DevTools device SDK, which can't be had here: hex string conversions.
using System;
using System.Globalization;
using System.Text;

namespace microsensys.DevTools.Converter
{
    /// <summary>
    /// Upper-case hex, two digits a byte.
    /// </summary>
    public static class HEXString
    {
        public static string FromByte(byte _value)
        {
            return _value.ToString("X2");
        }

        /// <summary>
        /// Continuous hex without separator, e.g. {0x01, 0xAB} gives "01AB"; null gives "".
        /// </summary>
        public static string FromByteArray(byte[] _bytes)
        {
            return FromByteArray(_bytes, "");
        }

        /// <summary>
        /// Hex with the separator between bytes, e.g. {0x01, 0xAB} and " " give "01 AB".
        /// </summary>
        public static string FromByteArray(byte[] _bytes, string _separator)
        {
            if (_bytes == null) { return ""; }
            StringBuilder sb = new StringBuilder(_bytes.Length * (2 + (_separator ?? "").Length));
            for (int i = 0; i < _bytes.Length; i++)
            {
                if (i > 0) { sb.Append(_separator); }
                sb.Append(_bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Two hex digits, e.g. "1F" gives 0x1F; throws FormatException on anything else.
        /// </summary>
        public static byte ToByte(string _hex)
        {
            string hex = Clean(_hex);
            if (hex.Length == 0 || hex.Length > 2) { throw new FormatException("Not a hex byte: " + _hex); }
            return byte.Parse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Inverse of FromByteArray; spaces and '-' between the digits are skipped. An odd number
        /// of digits or a non-hex character throws FormatException; null or "" gives an empty array.
        /// </summary>
        public static byte[] ToByteArray(string _hex)
        {
            string hex = Clean(_hex);
            if (hex.Length % 2 != 0) { throw new FormatException("Odd number of hex digits: " + _hex); }
            byte[] result = new byte[hex.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Hex to integer, e.g. "00012C" gives 300; throws on bad input.
        /// </summary>
        public static int ToInt(string _hex)
        {
            string hex = Clean(_hex);
            if (hex.Length == 0 || hex.Length > 8) { throw new FormatException("Not a hex integer: " + _hex); }
            return int.Parse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }

        private static string Clean(string _hex)
        {
            if (_hex == null) { return ""; }
            string hex = _hex.Replace(" ", "").Replace("-", "");
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) { hex = hex.Substring(2); }
            return hex;
        }
    }
}
