using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    /// <summary>
    /// Quick generator: a 64-bit xorshift followed by a multiplication modulo 2^64.
    /// </summary>
    public class Ranq1
    {
        private ulong v;

        /// <summary>
        /// Constructor and initializor of Ranq1
        /// </summary>
        /// <param name="j">Random seed</param>
        public Ranq1(ulong j)
        {
            v = 4101842887655102017L;
            v ^= j;
            v = int64();
        }

        /// <summary>
        /// Ranq1 64-bit integer random number generator
        /// </summary>
        private ulong int64()
        {
            v ^= v >> 21;
            v ^= v << 35;
            v ^= v >> 4;
            return unchecked(v * 2685821657736338717UL);
        }

        /// <summary>
        /// Ranq1 real value random number generator in [0, 1)
        /// </summary>
        public double doub()
        {
            return 5.42101086242752217E-20 * int64();
        }
    }
}
