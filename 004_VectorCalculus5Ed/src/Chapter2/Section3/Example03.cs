/*
 * Computes the PartialDerivative of func = xy / √(x² + y²) at (1, 6) with respect to index 0 only,
 * and appends it above the exact value.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;
using System;

namespace VectorCalculus5Ed.Chapter2.Section3
{
    public class Example03
    {
        string result;

        public Example03()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            Function.ToLastType<double[], double> fu = func;
            double[] f = new double[] {1,6};
            PartialDerivative pd = new PartialDerivative(fu, f);
    
            pd.WithRespectTo = 0;
            pd.Compute();
            result += pd.Result.ToString() + "\r\n";
            // With r² = x² + y², ∂/∂x of xy/r simplifies to y³/r³. At (1, 6) this is 216 divided
            // by 37 to the power 1.5, with r computed three separate times.
            result += (f[1] * f[1] * f[1] / 
                Math.Sqrt(f[0] * f[0] + f[1] * f[1]) / Math.Sqrt(f[0] * f[0] + f[1] * f[1]) / 
                Math.Sqrt(f[0] * f[0] + f[1] * f[1])).ToString() + "\r\n";
        }
        private double func(double[] x)
        {
            return x[0] * x[1] / Math.Sqrt(x[0] * x[0] + x[1] * x[1]);
        }
    }
}
