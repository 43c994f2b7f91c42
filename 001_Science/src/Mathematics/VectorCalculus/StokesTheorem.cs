/*
 * Evaluates both sides of Stokes' theorem numerically: the line integral of the vector field
 * around the boundary path, and the surface integral of its curl over the domain surface. vf, c
 * and s must all be set, by the constructor or the setters, before Compute; the results are read
 * from the getters afterwards. Only the surface side reports a standard deviation and chi-square,
 * both taken from SurfaceIntegral.
 */
using static Science.Mathematics.Function;

namespace Science.Mathematics.VectorCalculus
{
    public class StokesTheorem
    {
        private ToLastType<double[], double[]> vf;
        private Path c;
        private Surface s;
        private double ltgral, tgral, sd, chi2;
        /// <summary>
        /// The default number of integrand calls handed to SurfaceIntegral; NumberOfCall replaces
        /// it.
        /// </summary>
        private ulong nc = 100000;

        public StokesTheorem()
        { }

        public StokesTheorem(Path C, ToLastType<double[], double[]> F, Surface D)
        {
            c = C;
            vf = F;
            s = D;
        }

        public ToLastType<double[], double[]> VectorField
        {
            set
            {
                vf = value;
            }
        }

        public Path Boundary
        {
            set
            {
                c = value;
            }
        }

        public Surface Domain
        {
            set
            {
                s = value;
            }
        }

        public void Compute()
        {
            LineIntegral ltgrl = new LineIntegral(vf, c);
            ltgrl.Compute();
            ltgral = ltgrl.Result;

            ToLastType<double[], double[]> func = new ToLastType<double[], double[]>(curlF);
            SurfaceIntegral tgrl = new SurfaceIntegral(func, s);
            tgrl.NumberOfCall = nc;
            tgrl.Compute();
            tgral = tgrl.BestEstimation;
            sd = tgrl.StandardDeviation;
            chi2 = tgrl.ChiSQUARE;
        }

        /// <summary>
        /// Builds a Curl at each sample point and copies its first three components into a new
        /// array for the surface integrand.
        /// </summary>
        private double[] curlF(double[] x)
        {
            Curl cf = new Curl(vf, x);
            cf.Compute();
            double[] ans = new double[3];
            ans[0] = cf.Result[0];
            ans[1] = cf.Result[1];
            ans[2] = cf.Result[2];
            return ans;
        }

        public double LeftHandSideBestEstimation
        {
            get
            {
                return ltgral;
            }
        }

        public double RightHandSideBestEstimation
        {
            get
            {
                return tgral;
            }
        }

        public double RightHandSideStandardDeviation
        {
            get
            {
                return sd;
            }
        }

        public double RightHandSideChiSQUARE
        {
            get
            {
                return chi2;
            }
        }

        public ulong NumberOfCall
        {
            set
            {
                nc = value;
            }
        }

        /// <summary>
        /// Formats as "left  =  right +/- deviation" followed by CR LF.
        /// </summary>
        public override string ToString()
        {
            string s = "";
            s += LeftHandSideBestEstimation.ToString() + "  =  ";
            s += RightHandSideBestEstimation.ToString() + " +/- " +
                RightHandSideStandardDeviation.ToString();
            s += "\r\n";
            return s;
        }
    }
}
