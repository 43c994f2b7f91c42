/*
 * Draws values from Ran1, seeded once in the constructor, and returns the negative natural log of
 * each.
 */
using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
    class Expdev
    {
        private Ran1 obj;
        public Expdev(long idum)
        {
            obj = new Ran1(idum);
        }

        public double expdev()
        {
            double dum;
            // An exact zero is redrawn, since its log is negative infinity.
            do
                dum = obj.ran1();
            while (dum == 0.0);
            return -Math.Log(dum);
        }
    }
}
