/*
 * Computes the line integral of F = (cos x, eˣ, eʸ) along c(t) = (1, t, eᵗ) for t in [0, 2] using
 * LineIntegral. The result is printed above a closed-form value.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    public class Example03
    {
        private string result;

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double, double[]> vectorFieldFunc = 
                    new Function.ToLastType<double, double[]>(func);

            Path path = new Path(vectorFieldFunc);

            path.ParameterFrom = 0.0;
                        
            path.ParameterTo = 2.0;

            Function.ToLastType<double[], double[]> func1 = 
                    new Function.ToLastType<double[], double[]>(f);

            VectorField fieldF = new VectorField(func1);

            LineIntegral lineInt = new LineIntegral(fieldF, path);
            lineInt.Compute();

            result += lineInt.Result.ToString() + "\r\n";
            // With c′(t) = (0, 1, eᵗ) and F(c(t)) = (cos 1, e, eᵗ), the integrand is e + e^(2t).
            // Its e^(2t) part integrates over [0, 2] to ½e⁴ − ½, which gives the last two terms
            // here.
            double exactVal = 5.43656365691809 + 0.5 * Math.Pow(Math.E, 4) - 0.5;
            result += exactVal.ToString() + "\r\n";
        }

        private double[] func(double t)
        {
            double[] val = new double[3];
            val[0] = 1;
            val[1] = t;
            val[2] = Math.Exp(t);

            return val;
        }

        /// <summary>
        /// Reads only x[0] and x[1], so the third coordinate of the point does not affect the
        /// field.
        /// </summary>
        private double[] f(double[] x)
        {
            double[] val = new double[3];
            val[0] = Math.Cos(x[0]);
            val[1] = Math.Exp(x[0]);
            val[2] = Math.Exp(x[1]);

            return val;
        }
    }
}
