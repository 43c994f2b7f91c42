using System;

namespace Science.Mathematics.VectorCalculus
{
    /// <summary>
    /// This class computes surface integrals of functions having multiple variables and returning single variable on a surface of the function parameterized by two variables.
    /// </summary>
    public class SurfaceIntegralScalar
    {
        private Surface s;
        private double res;
        private Function.ToLastType<double[], double> f;
        private double tgral;
        private double sd;
        private double chi2;
        /// <summary>
        /// Default number of integrand calls for the Monte Carlo integration; set NumberOfCall
        /// before Compute to change it.
        /// </summary>
        private ulong nc = 100000;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="function">Intended to take input of Function.ToLastType&lt;double[], double&gt;</param>
        /// <param name="surface">Surface on which integral is to be calculated.</param>
        public SurfaceIntegralScalar(Function.ToLastType<double[], double> function, Surface surface)
        {
            f = function;
            s = surface;
        }

        /// <summary>
        /// This method calculates surface integrals of functions having multiple variables and returning single variable on a surface of the function parameterized by two variables.
        /// </summary>
        public void Compute()
        {
            double[] fromLimit, toLimit;
            // This local f shadows the field f. It holds the wrapped integrand Func, while Func
            // still reads the field holding the user's function.
            Function.ToLastType<double[], double> f;
            IntegrationMultiD integral;

            // The parameter rectangle is the integration domain, with parameter 1 on the first
            // axis and parameter 2 on the second.
            fromLimit = new double[] { s.Parameter1StartValue, s.Parameter2StartValue };
            toLimit = new double[] { s.Parameter1EndValue, s.Parameter2EndValue };

            f = Func;
            integral = new IntegrationMultiD(f, fromLimit, toLimit);
            integral.NumberOfCall = nc;
            integral.Compute();

            // Result and BestEstimation hold the same estimate.
            res = integral.BestEstimation;
            tgral = integral.BestEstimation;
            sd = integral.StandardDeviation;
            chi2 = integral.ChiSQUARE;
        }

        private double Func(double[] u)
        {
            TangentVectorOnSurface tangent = new TangentVectorOnSurface(s, u);
            tangent.Compute();
            // f at the surface point is weighted by the norm of this product of the two tangents,
            // the area element of the parametrization. Taking the norm makes the sign of the
            // orientation irrelevant.
            Vector z = tangent.Result[0] % tangent.Result[1];
                return f(s.Parametrization(u)) * z.Norm;
        }

        /// <summary>
        /// This property gives the result of the computation.
        /// </summary>
        public double Result
        {
            get
            {
                return res;
            }
        }

        /// <summary>
        /// This property gives the best estimation of the integral after Monte Carlo integral is performed.
        /// </summary>
        public double BestEstimation
        {
            get
            {
                return tgral;
            }
        }

        /// <summary>
        /// This property gives the standard deviation after Monte Carlo integral is performed.
        /// </summary>
        public double StandardDeviation
        {
            get
            {
                return sd;
            }
        }

        /// <summary>
        /// This property gives the chi-square after Monte Carlo integral is performed.
        /// </summary>
        public double ChiSQUARE
        {
            get
            {
                return chi2;
            }
        }

        /// <summary>
        /// Number of call to achieve better result in Monte Carlo integration.
        /// </summary>
        public ulong NumberOfCall
        {
            set
            {
                nc = value;
            }
        }
    }
}
