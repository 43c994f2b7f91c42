/*
 * Finds the fraction of the nn points in each quadrant around (x, y). Points on either dividing
 * line count as below or left. fa is upper right, fb upper left, fc lower left and fd lower right.
 */
namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
    class Quadct
    {
        double fa, fb, fc, fd;
        public Quadct()
        {
        }
        public double Fa
        {
            get
            {
                return fa;
            }
        }
        public double Fb
        {
            get
            {
                return fb;
            }
        }
        public double Fc
        {
            get
            {
                return fc;
            }
        }
        public double Fd
        {
            get
            {
                return fd;
            }
        }
        public void quadct(double x, double y, double[] xx, double[] yy, ulong nn)
        {
            ulong j;
            ulong na = (ulong)0, nb = (ulong)0, nc = (ulong)0, nd = (ulong)0;

            for (j = 0; j < nn; j++)
            {
                if (yy[j] > y)
                {
                    if (xx[j] > x) ++nb; else ++nc;
                }
                else
                {
                    if (xx[j] > x) ++na; else ++nd;
                }
            }
            // With nn = 0, d is infinite and every fraction becomes NaN. For the points (±1, ±1)
            // around (0, 0), each fraction is 0.25.
            double d = 1.0 / nn;
            fa = d * nb;
            fb = d * nc;
            fc = d * nd;
            fd = d * na;
        }
    }
}
