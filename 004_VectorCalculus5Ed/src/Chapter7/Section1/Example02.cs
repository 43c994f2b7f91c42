/*
 * Integrates the scalar f = 1 + y/3 along the curve (30cos³t, 30sin³t) for t from 0 to π/2 using
 * PathIntegral. The result is printed above the exact 225.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section1
{
    public class Example02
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

            path.ParameterTo = Math.PI / 2;

            Function.ToLastType<double[], double> func1 = 
                    new Function.ToLastType<double[], double>(f);

            PathIntegral pathInt = new PathIntegral(func1, path);
            pathInt.Compute();

            result += pathInt.Result.ToString() + "\r\n";
            double exactVal = 225.0;

            result += exactVal.ToString() + "\r\n";
        }

        private double[] func(double t)
        {
            double[] val = new double[2];
            val[0] = 30 * Math.Cos(t) * Math.Cos(t) * Math.Cos(t);
            val[1] = 30 * Math.Sin(t) * Math.Sin(t) * Math.Sin(t);

            return val;
        }

        /// <summary>
        /// Only x[1] is read. Along the curve the speed is 90·sin t·cos t, so the integral is 90·½
        /// + 900·∫sin⁴t·cos t dt = 45 + 180 = 225.
        /// </summary>
        private double f(double[] x)
        {
            return 1 + x[1] / 3.0;
        }
    }
}
