using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
    class Gasdev
    {
        private Ran1 obj;
        private bool iset = false;
        private double gset;

        public Gasdev(long idum)
        {
            obj = new Ran1(idum);
        }

        /// <summary>
        /// Returns a normal deviate with zero mean and unit variance (polar Box-Muller). Each
        /// accepted point in the unit circle gives two deviates; the second is kept for the next
        /// call.
        /// </summary>
        public double gasdev()
        {
            double fac, rsq, v1, v2;

            if (!iset)
            {
                do
                {
                    v1 = 2.0 * obj.ran1() - 1.0;
                    v2 = 2.0 * obj.ran1() - 1.0;
                    rsq = v1 * v1 + v2 * v2;
                } while (rsq >= 1.0 || rsq == 0.0);
                fac = Math.Sqrt(-2.0 * Math.Log(rsq) / rsq);
                gset = v1 * fac;
                iset = true;
                return v2 * fac;
            }
            iset = false;
            return gset;
        }
    }
}
