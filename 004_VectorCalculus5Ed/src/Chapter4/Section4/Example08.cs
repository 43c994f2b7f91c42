/*
 * Computes the curl of F(x,y,z) = (xy, −sin z, 1) at (1,2,3). It then overwrites the entries of
 * the same array a and calls Compute again for (2,4,π), printing each result one component per
 * line.
 */
using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter4.Section4
{
    public class Example08
    {
        private string result;


        public Example08()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double[]> f = ff;

            double[] a = { 1.0, 2.0, 3.0 };
            Curl cf = new Curl(f, a);
            cf.Compute();

            // By hand the curl is (cos z, 0, −x); at (1,2,3) that is (cos 3 ≈ −0.990, 0, −1).
            result = result + cf.Result[0] + "\r\n";
            result = result + cf.Result[1] + "\r\n";
            result = result + cf.Result[2] + "\r\n";

            a[0] = 2.0;
            a[1] = 4.0;
            a[2] = Math.PI;

            cf.Compute();

            // Expected at (2,4,π): (cos π, 0, −2) = (−1, 0, −2).
            result = result + cf.Result[0] + "\r\n";
            result = result + cf.Result[1] + "\r\n";
            result = result + cf.Result[2] + "\r\n";
        }


        private double[] ff(double[] x)
        {
            double[] f = new double[3];
            f[0] = x[0] * x[1]; 
            f[1] = -Math.Sin(x[2]);
            f[2] = 1.0;

            return f;
        }
    }
}
