/*
 * Draws normal vectors with a given mean and covariance matrix, taking uniforms from Ran. The
 * constructor factors var with Cholesky once; each dev call builds mm independent standard normal
 * deviates, passes them through chol.elmult and adds the mean.
 */
using System;
using System.Linq;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    public class Multinormaldev : Ran
    {
        private int mm;
        private double[] mean;
        private double[,] var;
        private Cholesky chol;
        private double[] spt;
        private double[] pt;

        public Multinormaldev(ulong j, double[] mmean, double[,] vvar)
            : base(j)
        {
            mm = mmean.Length;
            mean = mmean;
            var = vvar;
            chol = new Cholesky(var);
            spt = new double[mm];
            pt = new double[mm];
            if (var.GetLength(1) != mm || var.GetLength(0) != mm)
                try
                {
                    throw new Exception();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("bad sizes", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    throw;
                }
        }

        /** Outputs a sample from the distribution. */
        public double[] dev()
        {
            for (int i = 0; i < mm; i++)
            {
                double u, u1;
                bool again;
                do
                {
                    u = doub();
                    u1 = 1.7156 * (doub() - 0.5);
                    double x = u - 0.449871;
                    double y = Math.Abs(u1) + 0.386595;
                    double q = x * x + y * (0.196 * y - 0.25472 * x);
                    // Ratio-of-uniforms test: q below 0.27597 accepts at once, q above 0.27846
                    // rejects at once, and only between them is the logarithmic boundary checked.
                    again = (q > 0.27597) && ((q > 0.27846) || (u1 * u1 > -4.0 * Math.Log(u) * u * u));
                }
                while (again);
                spt[i] = u1 / u;
            }
            chol.elmult(spt, pt);
            for (int i = 0; i < mm; i++)
            {
                pt[i] += mean[i];
            }
            // The same pt array is refilled and returned on every call, so a caller keeping a
            // sample must copy it.
            return pt;
        }
    }
}
