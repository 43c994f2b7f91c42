using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Preliminaries
{
    class Flmoon
    {
        long jd;
        double frac;

        public Flmoon()
        {

        }

        public long JulianDayNumber { get { return jd; } }
        public double FractionalPartOfADay { get { return frac; } }

        /// <summary>
        /// The result is in JulianDayNumber and FractionalPartOfADay; any nph outside 0..3 still
        /// gives a result, after the dialog, with no correction term.
        /// </summary>
        public void flmoon(int n, int nph)
        {
            // This routine calculates the phases of the moon.  Given an integer n and a phase desired nph (new=0,first quarter=1,
            // full=2, last quarter=3), it returns the Julian Day Number jd, and the fractional part of a day frac to be added to
            // it, of the nth such phase since January, 1900.  Greenwich Mean Time is assumed.

            int i;
            double am, asn, t, t2, pt;
            double RAD = 0.017453292519943295;

            // soroo counts lunations in quarter steps, so n = 10 with nph = 2 gives 10.5.
            double soroo = n + (nph / 4.0);
            // t is soroo in units of 1236.85 lunations, a scale used by the quadratic terms.
            t = soroo / 1236.85;
            t2 = t * t;
            asn = 359.2242 + 29.105356 * soroo;
            am = 306.0253 + 385.816918 * soroo + 0.010730 * t2;
            // 28n + 7nph is a coarse whole-day estimate; pt carries the rest of the days as a
            // fractional correction.
            jd = 2415020L + 28L * n + 7L * nph;
            pt = 0.75933 + 1.53058868 * soroo + ((1.178e-4) - (1.55e-7) * t) * t2;
            if (nph == 0 || nph == 2)
                pt += (0.1734 - 3.93e-4 * t) * Math.Sin(RAD * asn) - 0.4068 * Math.Sin(RAD * am);
            else if (nph == 1 || nph == 3)
                pt += (0.1721 - 0.0004 * t) * Math.Sin(RAD * asn) - 0.6280 * Math.Sin(RAD * am);
            else
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("nph is unknown in flmoon",
                        "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // This is a floor for positive pt, but for negative integers it goes one lower: pt =
            // -2.0 gives i = -3 and frac = 1.0.
            i = (int)(pt >= 0.0 ? Math.Floor(pt) : Math.Ceiling(pt - 1.0));
            jd += i;
            frac = pt - i;
        }

    }
}
