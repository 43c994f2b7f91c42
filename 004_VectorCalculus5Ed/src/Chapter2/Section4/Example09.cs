/*
 * Builds the path c(t) = (e^t, e^−t, cos t) from func, forms a TangentLine from the path at 1.0,
 * and prints the point that line gives at parameter 3.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    public class Example09
    {
        private string result;


        public Example09()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double, double[]> f = func;
            Path C = new Path(f);

            TangentLine l = new TangentLine(C, 1.0);
            // Parameter 3 is the curve's own t on the line l(t) = c(1) + (t - 1)c'(1), so the point
            // is c(1) + 2c'(1).
            l.Parameter = 3.0;
            // With c(1) ≈ (2.718, 0.368, 0.540) and c'(1) = (e, −1/e, −sin 1) ≈ (2.718, −0.368,
            // −0.841), the printed point should be about (8.155, −0.368, −1.143).
            Vector general = l.GetVectorOnLine();

            result = result + general[0] + "\t  ";
            result = result + general[1] + "\t  ";
            result = result + general[2] + "\r\n";
        }

        private double[] func(double t)
        {
            double[] f = new double[3];

            f[0] = Math.Exp(t);
            f[1] = Math.Exp(-t);
            f[2] = Math.Cos(t);

            return f;
        }
    }
}
