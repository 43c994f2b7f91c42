/*
 * Computes the line integral of F = (sin z, cos z, −(xy)^(1/3)) along (cos³t, sin³t, t) for t from
 * 0 to π/2. It sums two runs, over [0, π/4] and [π/4, π/2], and prints the total above the exact
 * −1/2.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    public class Example04
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            double sumInt = 0.0;

            Function.ToLastType<double, double[]> vectorFieldFunc =
                    new Function.ToLastType<double, double[]>(cosSinTFunc);

            Path path = new Path(vectorFieldFunc);

            path.ParameterFrom = 0.0;
            path.ParameterTo = Math.PI / 4;

            Function.ToLastType<double[], double[]> func =
                    new Function.ToLastType<double[], double[]>(sinCosSinInt13Func);

            VectorField fieldF = new VectorField(func);
            
            LineIntegral lineInt = new LineIntegral(fieldF,  path);
            lineInt.Compute();

            sumInt += lineInt.Result;

            // path is the same object already held by lineInt. Moving its bounds here and calling
            // Compute again covers the second half, and sumInt adds both Results.
            path.ParameterFrom = Math.PI / 4;
            path.ParameterTo = Math.PI / 2;
            lineInt.Compute();
            sumInt += lineInt.Result;

            result += sumInt.ToString() + "\r\n";

            double exactVal = -1.0 / 2;
            result += exactVal.ToString() + "\r\n";
        }

        private double[] cosSinTFunc(double t)
        {
            double[] val = new double[3];
            val[0] = Math.Cos(t) * Math.Cos(t) * Math.Cos(t);
            val[1] = Math.Sin(t) * Math.Sin(t) * Math.Sin(t);
            val[2] = t;
            return val;
        }

        private double[] sinCosSinInt13Func(double[] x)
        {
            double[] val = new double[3];
            val[0] = Math.Sin(x[2]);
            val[1] = Math.Cos(x[2]);
            // Math.Pow returns NaN for a negative base with exponent 1/3, so this relies on x·y ≥
            // 0. On this path cos³t·sin³t is nonnegative for t in [0, π/2], and F·c′ reduces to
            // −sin t·cos t, whose integral there is −1/2.
            val[2] = -Math.Pow(x[0] * x[1], 1.0 / 3);
            return val;
        }
    }
}
