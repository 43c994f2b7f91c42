using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    /// <summary>
    /// Combination of Ranqd1 and three implementations of Marsaglia’s xorshift method,
    /// producing a generator of period ∼ 1.8 × 1057.
    /// </summary>
    public class Ranlim32
    {
        private uint u, v, w1, w2;

        /// <summary>
        /// Constructor and initializor of Ranlim32
        /// </summary>
        /// <param name="j">Random seed</param>
        public Ranlim32(uint j)
        {
            v = 2244614371u;
            w1 = 521288629u;
            w2 = 362436069u;

            // u takes the seed. v is reseeded from u after one step, so both state words depend on
            // j.
            u = j ^ v;
            int32();
            v = u;
            int32();
        }

        /// <summary>
        /// Method for Ranlim32 random integer generator
        /// </summary>
        /// <returns>Random number ULong</returns>
        public ulong int32()
        {
            // Linear congruential step. uint arithmetic wraps modulo 2^32.
            u = u * 2891336453u + 1640531513u;
            v ^= v >> 13;
            v ^= v << 17;
            v ^= v >> 5;
            // Multiply-with-carry on 16-bit halves, for each of w1 and w2.
            w1 = 33378 * (w1 & 0xFFFF) + (w1 >> 16);
            w2 = 57225 * (w2 & 0xFFFF) + (w2 >> 16);

            uint x = u ^ u << 9;
            x ^= x >> 17;
            x ^= x << 6;

            uint y = w1 ^ w1 << 17;
            y ^= y >> 15;
            y ^= y << 5;

            // Four parts are combined. uint addition wraps.
            return (x + v) ^ (y + w2);
        }
        /// <summary>
        /// Method Ranlim32 to generate double precision floating point value between (0, 1)
        /// </summary>
        /// <returns>Random number</returns>
        public double doub()
        {
            // The factor is 2^-32, mapping a 32-bit value into [0,1).
            return 2.3283064365386963E-10 * int32();
        }
        /// <summary>
        /// Method Ranlim32 true random double precision floating point value between (0, 1)
        /// </summary>
        /// <returns>Random number</returns>
        public double truedoub()
        {
            // Uses two draws so the low bits are filled too. Each call advances the state twice.
            return 2.3283064365386963E-10 * (int32() + 2.3283064365386963E-10 * int32());
        }
    }
}
