namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
    using System;
    using System.Windows.Forms;
    #region Frenel Class Definition
    /// <summary>
    /// Computes Frenel integrals S(x) and C(x).
    /// a standalone routine that uses a different method for small and large x.
    /// For small x, the series is summed until the current term is smaller than the precision EPS, or until the
    /// maximum number of iterations, MAXIT, is reached.  For larger x, the continued fraction is computed using the
    /// modified Lentz method as described in §5.2.
    /// CITED REFERENCES AND FURTHER READING:
    /// Abramowitz, M., and Stegun, I.A. 1964, Handbook of Mathematical Functions, Applied Mathematics Series, Volume 55
    /// (Washington: National Bureau of Standards; reprinted 1968 by Dover Publications, New York), equations 7.3.1-7.3.37.[1]
    /// Melzak, Z.A. 1976, A Companion to Concrete Mathematics (New York: Wiley).[2]
    /// </summary>
    public class Frenel
    {
        #region Class Variables
        private double EPS = 6e-8;
        private int MAXIT = 100;
        private double FPMIN = 1.0e-30;
        private double BIG = 1.0e30;
        private double XMIN = 1.5;
        private double PI = 3.141592653589793;
        private double PIBY2 = 1.5707963267948966;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Frenel"/> class.
        /// </summary>
        public Frenel()
        {
        }
        #endregion
        #region Method
        /// <summary>
        /// Returns C(x) as the real part and S(x) as the imaginary part.
        /// </summary>
        public Complex frenel(double x)
        {
            bool odd;
            int k, mo2;
            double an, ax, ex, fac, sign, sum=0, sumc, sums=0, term=0, test=0;
            Complex fresnlc, d, h, del, cc, s, a, b, cf;
            // Below the square root of FPMIN the leading terms give C(x) ≈ x and S(x) ≈ 0, so the
            // series is skipped and the imaginary part is set to zero.
            if ((ax = System.Math.Abs(x)) < System.Math.Sqrt(FPMIN))
            {
                fresnlc = new Complex(ax, 0.0);
            }
            else if (ax <= XMIN)
            {
                sum = 0.0;
                sums = 0.0;
                sumc = ax;
                sign = 1.0;
                // ex is the argument (pi/2)x^2; the loop builds the terms of both series from
                // powers of ex divided by k factorial.
                ex = PIBY2 * ax * ax;
                odd = true;
                term = ax;
                // mo2 is the odd divisor 3, 5, 7, ... of each term, and it grows by 2 on every
                // pass.
                mo2 = 3;
                k = 1;
                for (; k <= MAXIT; k++)
                {
                    term *= (ex / k);
                    // The terms alternate between the S and C series, so sum is swapped with sums
                    // or sumc after each term is added.
                    sum += (sign * term / mo2); test = System.Math.Abs(sum) * EPS;
                    if (odd)
                    {
                        // The sign flips after every second term, that is once for each full S and
                        // C pair.
                        sign = -sign;
                        sums = sum;
                        sum = sumc;
                    }
                    else
                    {
                        sumc = sum;
                        sum = sums;
                    }
                    // The loop stops when the newest term is below EPS times the running sum it
                    // joined.
                    if (term < test) break;
                    odd = !odd;
                    mo2 += 2;
                }
                if (k > MAXIT)
                {
                    try
                    {
                        throw new System.Exception();
                    }
                    catch (System.Exception e)
                    {
                        MessageBox.Show("series failed in frenel", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                fresnlc = new Complex(sumc, sums);
            }
            else
            {
                // For ax above XMIN the Lentz continued fraction is used; cc starts at BIG in
                // place of an infinite start value.
                fac = PI * ax * ax;
                b = new Complex(1.0, -fac);
                cc = new Complex(BIG, 0.0);
                d = 1.0 / b;
                h = d;
                mo2 = -1;
                k = 2;
                for (; k <= MAXIT; k++)
                {
                    // an runs -2, -12, -30, ... from mo2 = 1, 3, 5, and b gains 4 on each step.
                    mo2 += 2; an = -mo2 * (mo2 + 1);
                    b += 4.0;
                    d = 1.0 / (an * d + b);
                    cc = b + an / cc;
                    del = cc * d; h *= del;
                    // The loop converges when del is within EPS of 1 + 0i, measured in the L1
                    // norm.
                    if (System.Math.Abs(del.Real - 1.0) + System.Math.Abs(del.Imaginary) <= EPS) break;
                }
                if (k > MAXIT)
                {
                    try
                    {
                        throw new System.Exception();
                    }
                    catch (System.Exception e)
                    {
                        MessageBox.Show("cf failed in frenel", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                cf = new Complex(ax, -ax);
                h *= cf;
                a = new Complex(0.5, 0.5);
                s = new Complex(System.Math.Cos(0.5 * fac), System.Math.Sin(0.5 * fac));
                // This gives C + iS = (1+i)/2 · (1 - e^{i·pi·x²/2} · h).
                fresnlc = a * (1.0 - s * h);
            }
            // C and S are odd functions, so a negative x negates both parts.
            if (x < 0.0) fresnlc = 0.0 - fresnlc;
            return fresnlc;
        }
        #endregion
    }
    #endregion
}
