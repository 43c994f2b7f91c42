using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;
using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
    class Poidev
    {
        private Ran1 obj;
        private Gammln gam = new Gammln();
        private double sq, alxm, g, oldm = -1.0;

        public Poidev(long idum)
        {
            obj = new Ran1(idum);
        }

        /// <summary>
        /// Returns a Poisson deviate of mean xm, as a double. Below 12 it counts uniforms until
        /// their product drops under e^-xm; above, it uses rejection with a Lorentzian comparison
        /// function. The constants for the last xm are kept between calls.
        /// </summary>
        public double poidev(double xm)
        {
            double em, t, y;

            if (xm < 12.0)
            {
                if (xm != oldm)
                {
                    oldm = xm;
                    g = Math.Exp(-xm);
                }
                em = -1;
                t = 1.0;
                do
                {
                    ++em;
                    t *= obj.ran1();
                } while (t > g);
            }
            else
            {
                if (xm != oldm)
                {
                    oldm = xm;
                    sq = Math.Sqrt(2.0 * xm);
                    alxm = Math.Log(xm);
                    g = xm * alxm - gam.gammln(xm + 1.0);
                }
                do
                {
                    do
                    {
                        y = Math.Tan(Math.PI * obj.ran1());
                        em = sq * y + xm;
                    } while (em < 0.0);
                    em = Math.Floor(em);
                    t = 0.9 * (1.0 + y * y) * Math.Exp(em * alxm - gam.gammln(em + 1.0) - g);
                } while (obj.ran1() > t);
            }
            return em;
        }
    }
}
