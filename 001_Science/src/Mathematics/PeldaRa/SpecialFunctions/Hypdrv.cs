using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    /// <summary>
    /// Supplies the right-hand side for integrating the hypergeometric equation along a straight
    /// complex path z = z0 + s*dz, using z0, dz, aa, bb and cc from the base class.
    /// </summary>
    class Hypdrv : Hypgeo
    {
        //hypdrv статья страница 187 
        //Ordinary differential equation for the complex hypergeometric function, given as a pair of first-order equations in the variables F and dF/dz
        //Input, s, is a real variable. input yy is the 4-vector (ReF,ImF, Re(dF/dz), Im(dF/dz)).

        Complex ONE = new Complex(1.0, 0.0);
        public Hypdrv() { }

        /// <summary>
        /// Returns dF/ds and d(dF/dz)/ds as four reals, in the same layout as yy. The value is
        /// undefined where z is 0 or 1, because the second derivative divides by z(1-z).
        /// </summary>
        public double[] hypdrv(double s, double[] yy)
        {
            double[] psy = new double[4];
            Complex z;
            Complex[] y = new Complex[2];
            Complex[] dyds = new Complex[2];

            y[0] = new Complex(yy[0], yy[1]);
            y[1] = new Complex(yy[2], yy[3]);
            // Because z depends linearly on s, dz/ds is dz, so each z-derivative is multiplied by
            // dz.
            z = z0 + s * dz;

            dyds[0] = y[1] * dz;
            dyds[1] = (aa * bb * y[0] - (cc - (aa + bb + ONE) * z) * y[1]) * (dz / (z * (ONE - z)));

            psy[0] = dyds[0].Real;
            psy[1] = dyds[0].Imaginary;
            psy[2] = dyds[1].Real;
            psy[3] = dyds[1].Imaginary;
            return psy;
        }
    }
}
