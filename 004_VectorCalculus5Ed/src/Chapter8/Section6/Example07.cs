/*
 * Integrates a 2-form with coefficient functions y, x and 0, passed in the order dxdy, dydz, dzdx,
 * over the surface Φ(u,v) = (u+v, u²−v², uv) for u and v in [0,1]. It prints the numerical result
 * above the exact value 5/3.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter8.Section6
{
    public class Example07
    {
        private string result;


        public Example07()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double, double, double, double> dxdy = dxdydxdy;
            ToLastType<double, double, double, double> dydz = dydzdydz;
            ToLastType<double, double, double, double> dzdx = dzdxdzdx;

            ToLastType<double[], double[]> surfaceFunction = surface; 
            Surface s = new Surface(surfaceFunction);
            // These ranges define the parameter square the form is integrated over and are set
            // before Compute runs.
            s.Parameter1StartValue = 0.0;
            s.Parameter1EndValue = 1.0;
            s.Parameter2StartValue = 0.0;
            s.Parameter2EndValue = 1.0;

            IntegralOf2Form integrate = new IntegralOf2Form(dxdy, dydz, dzdx, s);
            integrate.Compute();

            result = result + integrate.Result + "\r\n";
            // By hand, ∂(x,y)/∂(u,v) = −2(u+v) and ∂(y,z)/∂(u,v) = 2(u²+v²), so the integrand is
            // 4uv²+4v³, whose integral over [0,1]² is 2/3 + 1 = 5/3.
            result = result + (5.0 / 3.0) + "\r\n";
        }

        private double[] surface(double[] u)
        {
            double[] s = new double[3];
            s[0] = u[0] + u[1];
            s[1] = u[0] * u[0] - u[1] * u[1];
            s[2] = u[0] * u[1];
            return s;
        }

        /// <summary>
        /// Each coefficient receives the surface point's (x,y,z), not (u,v).
        /// </summary>
        private double dxdydxdy(double x, double y, double z)
        {
            return y;
        }

        private double dydzdydz(double x, double y, double z)
        {
            return x;
        }

        private double dzdxdzdx(double x, double y, double z)
        {
            return 0.0;
        }
    }
}
