using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    /// <summary>
    /// Fibonacci additive congruential generator.
    /// </summary>
    public class Ranfib
    {
        private double dd;
        private int inext, inextp;
        private double[] dtab = new double[55];

        /// <summary>
        /// Constructor and initializor RanFib 55-entry table random number generator
        /// </summary>
        /// <param name="j">Random seed</param>
        public Ranfib(ulong j)
        {
            inext = 0;
            // The two indices stay 31 apart modulo 55, and both advance on every draw.
            inextp = 31;

            // The 55-entry table is seeded from Ranq1 values in [0,1).
            Ranq1 rantop = new Ranq1(j);

            for (int i = 0; i < 55; i++) dtab[i] = rantop.doub();
        }

        /// <summary>
        /// Method Ranfib to generate double precision floating point value between (0, 1)
        /// </summary>
        /// <returns>Random number</returns>
        public double doub()
        {
            if (++inext == 55) inext = 0;
            if (++inextp == 55) inextp = 0;
            dd = dtab[inext] - dtab[inextp];
            // Adding 1 wraps a negative difference back into [0,1).
            if (dd < 0d) ++dd;

            // The result is stored back into the table, so each output feeds later ones.
            return dtab[inext] = dd;
        }

        /// <summary>
        /// Method Ranfib random integer generator
        /// </summary>
        /// <returns>Random number Integer</returns>
        public uint int32()
        {
            // Scales [0,1) onto the 32-bit range. For example, 0.5 gives 2147483647.
            return (uint) (doub() * 4294967295d);
        }
    }
}
