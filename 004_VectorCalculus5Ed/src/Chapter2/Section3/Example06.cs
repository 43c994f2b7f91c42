/*
 * Computes the matrix of partial derivatives of two vector maps, a 2-to-2 map at (4, 2) and a
 * 3-to-2 map at (4, 2, 1). Each matrix is appended row by row, followed by the same entries worked
 * out by hand, so the two blocks can be compared.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section3
{
    public class Example06
    {
        private string result;
        public Example06()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double[], double[]>(func);
            double[] value = { 4, 2 };
            MatrixOfPartialDerivatives matrixOfPartialDerivatives
                    = new MatrixOfPartialDerivatives(f, value);
            matrixOfPartialDerivatives.Compute();
            // Result[i, j] is printed as output component i differentiated by input j, which is
            // the layout the hand-written rows below follow.
            this.result += matrixOfPartialDerivatives.Result[0, 0].ToString() + "    ";
            this.result += matrixOfPartialDerivatives.Result[0, 1].ToString() + "\r\n";
            this.result += matrixOfPartialDerivatives.Result[1, 0].ToString() + "    ";
            this.result += matrixOfPartialDerivatives.Result[1, 1].ToString() + "\r\n";

            // Hand-derived rows for func: row 0 is [e^{x0+x1}, e^{x0+x1}+1] and row 1 is [x1²,
            // 2·x0·x1], which at (4, 2) gives about 403.43 and 404.43, then 4 and 16.
            this.result += (Math.Exp(value[0] + value[1])).ToString() + "    ";
            this.result += (Math.Exp(value[0] + value[1]) + 1).ToString() + "\r\n";
            this.result += (value[1] * value[1]).ToString() + "    ";
            this.result += (2 * value[0] * value[1]).ToString() + "\r\n";

            var g = new Function.ToLastType<double[], double[]>(funcc);
            double[] value3 = { 4, 2, 1 };
            MatrixOfPartialDerivatives m
                    = new MatrixOfPartialDerivatives(g, value3);
            m.Compute();
            this.result += m.Result[0, 0].ToString() + "    ";
            this.result += m.Result[0, 1].ToString() + "    ";
            this.result += m.Result[0, 2].ToString() + "\r\n";
            this.result += m.Result[1, 0].ToString() + "    ";
            this.result += m.Result[1, 1].ToString() + "    ";
            this.result += m.Result[1, 2].ToString() + "\r\n";

            // Hand-derived rows for funcc: row 0 is [x2·e^{x0}, 0, e^{x0}] and row 1 is [0,
            // −e^{x2}, −x1·e^{x2}], which at (4, 2, 1) gives about 54.60, 0, 54.60, then 0, −2.72,
            // −5.44.
            this.result += (value3[2] * Math.Exp(value3[0])).ToString() + "    ";
            this.result += 0.ToString() + "    ";
            this.result += Math.Exp(value3[0]).ToString() + "\r\n";
            this.result += (0).ToString() + "    ";
            this.result += (-Math.Exp(value3[2])).ToString() + "    ";
            this.result += (-value3[1] * Math.Exp(value3[2])).ToString() + "\r\n";
        }
        private double[] func(double[] x)
        {
            double[] u = new double[2];
            u[0] = Math.Exp(x[0] + x[1]) + x[1];
            u[1] = x[1] * x[1] * x[0];
            return u;
        }
        private double[] funcc(double[] x)
        {
            double[] u = new double[2];
            u[0] = x[2] * Math.Exp(x[0]);
            u[1] = -x[1] * Math.Exp(x[2]);
            return u;
        }
    }
}
