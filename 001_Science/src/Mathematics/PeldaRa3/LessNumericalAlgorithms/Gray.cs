namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
    /// <summary>
    /// Conversions between natural numbers and Gray codes.
    /// </summary>
    public class Gray
    {
        public Gray() {}

        /// <summary>
        /// Converts a natural number to a Gray number.
        /// </summary>
        /// <param name="n">Binary number in ulong representation.</param>
        /// <returns>Returns the Gray number as ulong representation.</returns>
        public ulong gray(ulong n)
        {     
            // Example: 6 (110) maps to 6 ^ 3 = 5 (101).
            return n ^ (n >> 1);
        }

        /// <summary>
        /// Converts a Gray number to a natural number.
        /// </summary>
        /// <param name="n">The Gray number to be converted to a natural number.
        /// The Gray number is represented in ulong format.</param>
        /// <returns>The corresponding natural number in ulong format.</returns>
        public ulong invgray(ulong n)
        {
            int j = 1;
            ulong t;
            ulong wn = n;
            for(;;) 
            {
                // Shifts by 1, 2, 4, 8 and 16 build a prefix XOR, so bit k becomes the XOR of all
                // bits of n at or above k.
                wn ^= t = wn >> j ;
                // Stops at shift 16, so all prefix shifts up to 31 are covered; higher bits of a
                // 64-bit value are not fully folded.
                if (t <= 1 || j == 16 ) return wn;
                j <<= 1;
            }
        }

    }
}
