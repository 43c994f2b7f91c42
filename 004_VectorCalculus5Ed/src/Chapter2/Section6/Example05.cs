/*
 * Builds a TangentPlaneToLevelSurface for f = 3xy + z² at (1, 1, 1) and sets Parameter1 = 2 and
 * Parameter2 = 3. It gets a Vector from the object and appends the vector's three components, then
 * a check value.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section6
{
    public class Example05
    {
        string result;

        public Example05()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double[], double> func = f;
            double[] a = { 1, 1, 1 };
            TangentPlaneToLevelSurface t = new TangentPlaneToLevelSurface(func, a);
            Vector v;

            t.Parameter1 = 2;
            t.Parameter2 = 3;
            v = t.GetVectorOnPlane();
            result += v[0].ToString() + "    ";
            result += v[1].ToString() + "    ";
            result += v[2].ToString() + "\r\n";
            // (3, 3, 2) is the gradient of f at (1, 1, 1), so this line is v dotted with the
            // normal; the tangent plane there is 3x + 3y + 2z = 8.
            result += (3 * v[0] + 3 * v[1] + 2 * v[2]).ToString() + "\r\n";
        }
        
        private double f(double[] x)
        {
            return 3 * x[0] * x[1] + x[2] * x[2];
        }
    }
}
