// Stand-in for the microsensys.DevTools device SDK, which can't be had here: decoding of a UHF tag's
// PC+UII. The UID layout below is the stand-in's own; the vendor's is not known here.
using System;
using microsensys.DevTools.Converter;

namespace microsensys.DevTools.DataStructures.UHF
{
    /// <summary>
    /// PC (2 bytes) followed by the UII. An MSS UII holds at least 7 bytes: bytes 0 to 3 the serial
    /// number, byte 4 the version (0 to 15), bytes 5 and 6 the product group and code as
    /// upper-case ASCII letters. Its UID string is "SSSSSSSS-VGC...": serial in hex, '-', version
    /// digit, group, code, then any further bytes in hex.
    /// </summary>
    public class UHF_TagUII
    {
        public readonly byte[] UII;

        public UHF_TagUII(byte[] _pcUii)
        {
            UII = new byte[_pcUii.Length - 2];
            Array.Copy(_pcUii, 2, UII, 0, UII.Length);
        }

        public bool IsMssUID
        {
            get
            {
                return UII.Length >= 7 && UII[4] < 16 && IsLetter(UII[5]) && IsLetter(UII[6]);
            }
        }

        /// <summary>
        /// Null when the UII is no MSS UID.
        /// </summary>
        public UHF_TagUID_MSS Get_UHF_TagUID_MSS()
        {
            if (!IsMssUID) { return null; }
            return new UHF_TagUID_MSS()
            {
                ProductGroup = (char)UII[5],
                ProductCode = (char)UII[6],
                UIDString = GetUidString()
            };
        }

        /// <summary>
        /// The MSS UID string, or for any other UII its bytes in hex.
        /// </summary>
        public UHF_TagUID Get_UHF_TagUID()
        {
            return new UHF_TagUID() { UIDString = IsMssUID ? GetUidString() : HEXString.FromByteArray(UII) };
        }

        private string GetUidString()
        {
            byte[] rest = new byte[UII.Length - 7];
            Array.Copy(UII, 7, rest, 0, rest.Length);
            return HEXString.FromByteArray(new byte[] { UII[0], UII[1], UII[2], UII[3] }) + "-" + UII[4].ToString("X1") + (char)UII[5] + (char)UII[6] + HEXString.FromByteArray(rest);
        }

        private static bool IsLetter(byte _b)
        {
            return _b >= 'A' && _b <= 'Z';
        }
    }

    public class UHF_TagUID
    {
        public string UIDString;
    }

    public class UHF_TagUID_MSS
    {
        public char ProductGroup;
        public char ProductCode;
        public string UIDString;
    }
}
