/*
 * Computes a JacobianDeterminant of the map func at the point (2, 3) and appends the single
 * result.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;
using System;

namespace VectorCalculus5Ed.Chapter6.Section2
{
    public class Example01
    {
        string result;

        public Example01()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[],double[]> field = func;
            double[] p;
            JacobianDeterminant j;

            p = new double[] {2, 3};
            j = new JacobianDeterminant(field, p);
            j.Compute();
            result += j.Result.ToString() + "\r\n";
        }

        /// <summary>
        /// The polar map (r cos θ, r sin θ) has Jacobian determinant r cos²θ + r sin²θ = r, so at
        /// (2, 3) the exact value is 2.
        /// </summary>
        private double[] func(double[] u)
        {
            double[] p = new double[2];

            p[0] = u[0] * Math.Cos(u[1]);
            p[1] = u[0] * Math.Sin(u[1]);
            return p;
        }
    }
}
