/*
 * Integrates the 1-form xy dx + y² dy + dz along c(t) = (t², t³, 1) for t from 0 to 1 with
 * IntegralOf1Form, then appends its result and the exact value 13/21 ≈ 0.619.
 */
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter8.Section6
{
    /// <summary>
    /// Example 5 Computing a line integral   |   Chapter 8.6    |   Page 541.
    /// </summary>
    public class Example05
    {
        private string result;
        public Example05()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double, double, double, double>
                    ntdx = dx;

            Function.ToLastType<double, double, double, double>
                ntdy = dy;
            Function.ToLastType<double, double, double, double>
                ntdz = dz;

            Function.ToLastType<double, double[]> ntPath = path;
            Science.Mathematics.VectorCalculus.Path pathway =
                    new Science.Mathematics.VectorCalculus.Path(ntPath);
            // The parameter runs from 0 to 1, taking the path from (0, 0, 1) to (1, 1, 1).
            pathway.ParameterFrom = 0;
            pathway.ParameterTo = 1;

            Science.Mathematics.VectorCalculus.IntegralOf1Form iof =
                    new Science.Mathematics.VectorCalculus.IntegralOf1Form(ntdx, ntdy, ntdz, pathway);
            iof.Compute();

            result += iof.Result.ToString()+ "\r\n";
            result += (13d / 21d).ToString() + "\r\n";
        }
        private double[] path(double t)
        {
            double[] r = new double[3];
            // Along the path dx = 2t dt, dy = 3t² dt and dz = 0, so the integral is ∫₀¹ (2t⁶ +
            // 3t⁸) dt = 2/7 + 1/3 = 13/21.
            r[0] = t * t;
            r[1] = t * t * t;
            r[2] = 1;

            return r;
        }
        private double dx(double x, double y, double z)
        { return x * y; }
        private double dy(double x, double y, double z)
        { return y * y; }
        /// <summary>
        /// Because z stays 1 on the path, this coefficient contributes nothing.
        /// </summary>
        private double dz(double x, double y, double z)
        { return 1; }
    }
}
