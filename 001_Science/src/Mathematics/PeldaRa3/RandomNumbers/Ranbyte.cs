using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    /// <summary>
    /// Random bytes generator
    /// </summary>
    public class Ranbyte
    {
        private int i, j, ss;
        private uint v;
        private int[] s = new int[256];

        /// <summary>
        /// Constructor and initializor of Ranbyte random bytes generator
        /// </summary>
        /// <param name="u">seed</param>
        public Ranbyte(int u)
        {
            // Seed and constant fill the 32-bit key word. Its four bytes are used in turn while
            // the table is shuffled.
            v = (uint)(-2050352925 ^ u);
            i = 0;
            // Starts from the identity permutation 0..255 before the key shuffle.
            for (; i < 256;) s[i] = i++;

            j = 0; i = 0;
            for (; i < 256; i++)
            {
                ss = s[i];
                // The key byte is always the top byte of v. The & 0xFF keeps j in 0..255.
                j = (int)(j + ss + (v >> 24)) & 0xFF;
                s[i] = s[j];
                s[j] = ss;
                // Rotates v right by 8, so the next key byte comes to the top. The four bytes
                // repeat every four steps.
                v = v << 24 | v >> 8;
            }
            i = j = 0;
            // The first 256 outputs are thrown away after the shuffle.
            for (int count = 0; count < 256; count++) int8();
        }

        /// <summary>
        /// Method Ranbyte random byte integer generator
        /// </summary>
        /// <returns>Random number byte</returns>
        public byte int8()
        {
            // The & 0xFF wraps i back to 0 after 255.
            i = i + 1 & 0xFF;
            ss = s[i];
            j = j + ss & 0xFF;
            s[i] = s[j];
            s[j] = ss;

            return (byte)s[s[i] + s[j] & 0xFF];
        }

        /// <summary>
        /// Method Ranbyte random integer 32-bit generator
        /// </summary>
        /// <returns>Random number UInt32</returns>
        public ulong int32()
        {
            // v is reused here as the output accumulator and no longer holds the seed.
            v = 0;
            for (int count = 0; count < 4; count++)
            {
                i = i + 1 & 0xFF;
                ss = s[i];
                j = j + ss & 0xFF;
                s[i] = s[j];
                s[j] = ss;
                // Packs four bytes, first byte most significant.
                v = v << 8 | (uint)s[s[i] + s[j] & 0xFF];
            }
            return v;
        }

        /// <summary>
        /// Method Ranbyte to generate double precision floating point value between (0, 1)
        /// </summary>
        /// <returns>Random number</returns>
        public double doub()
        {
            // The factor is 2^-32. The second draw fills the bits below the first, giving about 64
            // bits of resolution in [0,1).
            return 2.3283064365386963E-10 * (int32() + 2.3283064365386963E-10 * int32());
        }
    }
}
