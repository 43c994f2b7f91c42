using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    /// <summary>
    /// Fast random number generator based on hash function.
    /// </summary>
    public class Ranhash
    {
        /// <summary>
        /// Static method Ranhash integer random number generator
        /// </summary>
        /// <param name="u">Seed</param>
        /// <returns>Random number integer</returns>
        public static ulong int64(ulong u)
        {
            // There is no state here, so the same u always gives the same output. Callers pass a
            // counter or key, not a running seed.
            var v = u * 3935559000370003845L + 2691343689449507681L;

            v ^= v >> 21;
            v ^= v << 37;
            v ^= v >> 4;

            // The multiply between the two xorshift groups spreads bits across the whole word. The
            // ulong product wraps modulo 2^64.
            v *= 4768777513237032717L;

            v ^= v << 20;
            v ^= v >> 41;
            v ^= v << 5;

            return v;
        }

        /// <summary>
        /// Method Ranhash real valued random number generator between (0, 1)
        /// </summary>
        /// <param name="u">Seed</param>
        /// <returns>Random number real value</returns>
        public static double doub(ulong u)
        {
            return 5.42101086242752217E-20 * int64(u);
        }

        /// <summary>
        /// Method Ranhash 32-bit integer random number generator
        /// </summary>
        /// <returns>Random number nextInt</returns>
        public static uint int32(ulong u)
        {
            // The mask keeps the low 32 bits of the hash.
            return (uint)(int64(u) & 4294967295L);
        }
    }
}
