/*
 * Computes ci and si together for one x and exposes them as properties. |x| selects one of three
 * paths: zero, a complex continued fraction above TMIN, or a power series otherwise. The sign of x
 * is applied to si at the end.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Cisi
    {

        //Cosine and sine integrals, Si(x) and Ci(x).
        double ci;
        double si;
        public double Ci
        {
            get { return ci; }
        }
        public double Si
        {
            get { return si; }
        }

        double EPS = 6.0e-8;

        double EULER = 0.57721566;
        int MAXIT = 100;
        double PIBY2 = 1.5707963;
        double FPMIN = 1.0e-30;
        double TMIN = 2.0;
        bool TRUE = true;
        Complex ONE = new Complex(1.0, 0.0);
        public Cisi() { }
        public void cisi(double x)

        {
            int i, k;
            bool odd;
            double a, err, fact, sign, sum, sumc, sums, t, term;
            Complex h, b, c, d, del, e;


            t = Math.Abs(x);

            // At zero si is 0 and ci is set to -1/FPMIN, i.e. -1e30.
            if (t == 0.0)
            { si = 0.0; ci = -1.0 / FPMIN; }
            else if (t > TMIN)
            {//Evaluate als continued fractions.
                b = new Complex(1.0, t);
                c = new Complex(1.0 / FPMIN, 0.0);
                // Lentz-style start: c begins at 1/FPMIN and d and h at 1/b, so no division by a
                // zero denominator occurs on the first pass.
                d = h = ONE / b;
                for (i = 2; i <= MAXIT; i++)
                {
                    a = -(i - 1) * (i - 1);
                    e = new Complex(2.0, 0.0);
                    b += e;

                    d = ONE / (a * d + b);
                    e = new Complex(a, 0.0);
                    c = b + e / c;
                    del = c * d;
                    h *= del;
                    // Stops once the correction factor is within EPS of 1 in real and imaginary
                    // parts combined.
                    if (Math.Abs(del.Real - 1.0) +
                        Math.Abs(del.Imaginary) < EPS) break;
                }
                // i exceeds MAXIT only when no break occurred; after the error box the unconverged
                // h is still used below.
                if (i > MAXIT)
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception E)
                    {
                        MessageBox.Show("cf failed in cisi",
                            "Invalid method", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                // Multiplying by cos t - i sin t turns the fraction into ci from the real part and
                // si from PIBY2 plus the imaginary part.
                d = new Complex(Math.Cos(t), -Math.Sin(t));
                h = d * h;
                ci = -h.Real;
                si = PIBY2 + h.Imaginary;
            }
            else
            { //Evaluate by power series.
                // Below sqrt(1e-30) = 1e-15, si is taken as t and ci reduces to log t plus EULER.
                if (t < Math.Sqrt(FPMIN))
                {
                    sumc = 0.0;
                    sums = t;
                }
                else
                {
                    sum = sums = sumc = 0.0;
                    sign = fact = 1.0;
                    odd = TRUE;
                    // Terms alternate between the two sums: k = 1 adds t to sums, k = 2 adds -t²/4
                    // to sumc, k = 3 adds -t³/18 to sums.
                    for (k = 1; k <= MAXIT; k++)
                    {
                        fact *= t / k;
                        term = fact / k;
                        sum += sign * term;
                        err = term / Math.Abs(sum);
                        // sum is swapped with the other series' running total each pass, and sign
                        // flips only after odd terms, giving each series alternating signs.
                        if (odd)
                        {
                            sign = -sign;
                            sums = sum;
                            sum = sumc;
                        }
                        else
                        {
                            sumc = sum;
                            sum = sums;
                        }
                        if (err < EPS)
                            break;
                        odd = !odd;
                    }

                    // After the error box, the partial sums are still used.
                    if (k > MAXIT)

                        try
                        {
                            throw new Exception();

                        }
                        catch (Exception E)
                        {
                            MessageBox.Show("maxits exceeded in cisi",
                                "Invalid method", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                }
                si = sums;
                ci = sumc + Math.Log(t) + EULER;
            }

            // Only si changes sign, because ci was computed from |x|.
            if (x < 0.0)
                si = -si;
        }

    }
}
