/*
 * Builds a forward-difference Jacobian of vecfunc at x into the n×n array allocated by the
 * constructor and exposed as Jacobian. The n given there must equal x.Length, and fvec must
 * already hold vecfunc(x).
 */
using System;
using static Science.Mathematics.Function;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
    class Fdjac
    {
        double[,] df;

        public double[,] Jacobian
        {
            get
            {
                return df;
            }
        }

        double EPS = 0.0001;


        public Fdjac(int n)
        {
            df = new double[n, n];
        }

        public void fdjac(double[] x, double[] fvec, DoubleAToDoubleA vecfunc)
        {
            int n=x.Length;

            int i, j;
            double h, temp;

            double[] f = new double[n];

            for (j = 0; j < n; j++)
            {
                temp = x[j];
                // The step is relative, so x[j]=200 gives h=0.02; a zero coordinate falls back to
                // EPS itself.
                h = EPS * Math.Abs(temp);
                if (h == 0.0) h = EPS;
                x[j] = temp + h;
                // Recomputing h from the stored sum divides by the step x[j] really moved, after
                // rounding.
                h = x[j] - temp;
                f = vecfunc(x);
                // Restores x[j] so that each column perturbs only one coordinate.
                x[j] = temp;
                for (i = 0; i < n; i++) df[i, j] = (f[i] - fvec[i]) / h;
            }
        }
    }
}
