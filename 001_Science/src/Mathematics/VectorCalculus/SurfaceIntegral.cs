using System;

namespace Science.Mathematics.VectorCalculus
{
    /// <summary>
    /// Flux of a vector field F through a parametrized surface r(u): the integral of
    /// F(r(u)) . (r_u1 x r_u2) over the parameter rectangle. The orientation is that of r_u1 x r_u2.
    /// </summary>
    public class SurfaceIntegral
    {
        private Surface s;
        private double res;
        private Function.ToLastType<double[], double[]> F;
        private double tgral;
        private double sd;
        private double chi2;
        private ulong nc = 100000;

        public SurfaceIntegral(Function.ToLastType<double[], double[]> field, Surface surface)
        {
            F = field;
            s = surface;
        }

        public void Compute()
        {
            double[] fromLimit, toLimit;
            Function.ToLastType<double[], double> f;
            IntegrationMultiD integral;

            fromLimit = new double[] { s.Parameter1StartValue, s.Parameter2StartValue };
            toLimit = new double[] { s.Parameter1EndValue, s.Parameter2EndValue };

            f = Func;
            integral = new IntegrationMultiD(f, fromLimit, toLimit);
            integral.NumberOfCall = nc;
            integral.Compute();

            res = integral.BestEstimation;
            tgral = integral.BestEstimation;
            sd = integral.StandardDeviation;
            chi2 = integral.ChiSQUARE;
        }

        private double Func(double[] x)
        {
            // Vegas hands in its whole work array: the tangents are taken along the two parameters only.
            double[] u = new double[] { x[0], x[1] };
            TangentVectorOnSurface tangent = new TangentVectorOnSurface(s, u);
            tangent.Compute();
            Vector n = tangent.Result[0] % tangent.Result[1];
            Vector field = new Vector(F(s.Parametrization(u)));
            return field * n;
        }

        public double Result
        {
            get { return res; }
        }

        public double BestEstimation
        {
            get { return tgral; }
        }

        public double StandardDeviation
        {
            get { return sd; }
        }

        public double ChiSQUARE
        {
            get { return chi2; }
        }

        public ulong NumberOfCall
        {
            set { nc = value; }
        }
    }
}
