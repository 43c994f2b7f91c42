using System;
using System.Linq;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    /// <summary>
    /// "Quick and Dirty" generator from L’Ecuyer, used by us for Monte Carlo searches where only
    /// modest quality randomness is required⋆. Has period ∼ 3.1 × 1018.
    /// </summary>
    public class Ranq2
    {
        private ulong v;
        private ulong w;

        /// <summary>
        /// Constructor and initializor of Ranq2
        /// </summary>
        /// <param name="j">Random seed</param>
        public Ranq2(ulong j)
        {
            // The seed is XORed into a fixed nonzero start for v. w starts at 1 so the
            // multiply-with-carry step never begins from zero.
            v = 4101842887655102017L;
            w = 1;
            v ^= j;
            // Two warm-up calls mix the seed into both state words before the first value reaches
            // a caller.
            w = int64();
            v = int64();
        }

        /// <summary>
        /// Mothod Ranq2 integer random number generator
        /// </summary>
        /// <returns>Random number integer</returns>
        public ulong int64()
        {
            v ^= v >> 17;
            v ^= v << 31;
            v ^= v >> 8;

            // Multiply-with-carry step: the low 32 bits times the multiplier, plus the high 32
            // bits as the carry.
            w = 4294957665 * (w & 4294967295L) + (w >> 32);

            return v ^ w;
        }

        /// <summary>
        /// Method Ranq2 real value random number generator between (0, 1)
        /// </summary>
        /// <returns>Random number real value</returns>
        public double doub()
        {
            // The factor is 2^-64, so the full ulong range maps into [0,1).
            return 5.42101086242752217E-20 * int64();
        }

        /// <summary>
        /// Method Ranq2 32-bit integer random number generator
        /// </summary>
        /// <returns>Random number nextInt</returns>
        public uint int32()
        {
            // The cast keeps only the low 32 bits of the 64-bit output.
            return (uint) int64();
        }
    }
}
