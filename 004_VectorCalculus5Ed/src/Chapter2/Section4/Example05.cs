/*
 * Builds the path c(t) = (t, t², eᵗ) and finds its tangent at t = 0 and again at t = 1 with the
 * same TangentVector object. Each tangent's components go on one line, each followed by a tab and
 * two spaces, the last one included.
 */
using System;
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section4
{
    /// <summary>
    /// Example 5    It does matter what an ant think   |   Chapter 2.4    |   Page 103.
    /// </summary>
    public class Example05
    {
        private string result;
        public Example05()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double, double[]> nt = func;
            Science.Mathematics.VectorCalculus.Path path = new Science.Mathematics.VectorCalculus.Path(nt);
            Science.Mathematics.VectorCalculus.TangentVector tangent =
                new Science.Mathematics.VectorCalculus.TangentVector(path, 0d);

            tangent.Find();
            for (int i = 0; i < tangent.Result.Length; i++)
            {
                result += tangent.Result[i].ToString() + "\t  ";
            }
            result += "\r\n";
            
            // The derivative of c is (1, 2t, eᵗ), which is (1, 0, 1) at t = 0 and (1, 2, 2.718…)
            // at t = 1.
            tangent.Time = 1d;
            tangent.Find();
            for (int i = 0; i < tangent.Result.Length; i++)
            {
                result += tangent.Result[i].ToString() + "\t  ";
            }
            result += "\r\n";
        }
        /// <summary>
        /// f function, input double t, output double[].
        /// </summary>
        private double[] func(double t)
        {
            double[] f = new double[3];
            f[0] = t;
            f[1] = t * t;
            f[2] = Math.Exp(t);

            return f;
        }
    }
}
