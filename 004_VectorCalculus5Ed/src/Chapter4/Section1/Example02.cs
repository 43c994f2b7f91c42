/*
 * Takes the path c(t) = (t, t, 1 − t²/2), computes its velocity and acceleration at t = 1, and
 * appends the three components of each, one per line, velocity first.
 */
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter4.Section1
{
    /// <summary>
    /// Example 2 A ball launched horizontally |   Chapter 4.1    |   Page 265.
    /// </summary>
    public class Example02
    {
        private string result;
        public Example02()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double, double[]> nt= func;
            Science.Mathematics.VectorCalculus.Path path = new Science.Mathematics.VectorCalculus.Path(nt);
            // Differentiating gives v(t) = (1, 1, −t), so at t = 1 the expected velocity is (1, 1,
            // −1).
            Science.Mathematics.VectorCalculus.Velocity v = new Science.Mathematics.VectorCalculus.Velocity(path, 1);
            v.Compute();

            result += v[0].ToString() + "\r\n";
            result += v[1].ToString() + "\r\n";
            result += v[2].ToString() + "\r\n";

            // The second derivative is (0, 0, −1) for every t.
            Science.Mathematics.VectorCalculus.Acceleration a = new Science.Mathematics.VectorCalculus.Acceleration(path, 1);
            a.Compute();
            result += a[0].ToString() + "\r\n";
            result += a[1].ToString() + "\r\n";
            result += a[2].ToString() + "\r\n";
        }
        private double[] func(double t) 
        {
            double[] f = new double[3];
            f[0] = t;
            f[1] = t;
            f[2] = 1 - 0.5d * t * t;

            return f;
        }


    }
}
