/*
 * Wraps sin(x + 2y) in a delegate and hands it to TaylorFormula at (0, 0) with step (0.01, 0.03),
 * then appends its result beside the linear estimate 0.01 + 2·0.03 = 0.07.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter3.Section2
{
    public class Example01
    {
        private string result;

        public Example01() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Function.ToLastType<double[], double> sunc = new Function.ToLastType<double[], double>(func);
            double[] xStar = { 0, 0 };
            Science.Mathematics.VectorCalculus.TaylorFormula example = new TaylorFormula(sunc, xStar, new double[] { 0.01, 0.03 });
            example.Compute();
            result += example.Result + "\r\n";
            result += (0.01 + 2 * 0.03) + "\r\n";
        }

        private double func(double[] x)
        {
            // The true value at the step is sin(0.07) ≈ 0.06994, just under the linear estimate.
            return Math.Sin(x[0] + 2 * x[1]);
        }
    }
}
