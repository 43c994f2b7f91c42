/*
 * Differentiates each coordinate of the path at time t and collects the derivatives in Result when
 * Find runs. One Differentiation object serves every coordinate: only kth changes between its
 * Compute calls, and func reads kth to pick which coordinate of c.Map to return. Result stays null
 * until Find is called.
 */
using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;

namespace Science.Mathematics.VectorCalculus
{
    public class TangentVector
    {
        Path c;
        double t;

        double[] res;

        int kth;

        public TangentVector(Path path, double time)
        {
            c = path;
            t = time;
        }

        public double Time
        {
            get
            {
                return t;
            }
            set
            {
                t = value;
            }
        }

        public double[] Result
        {
            get
            {
                return res;
            }
        }

        public void Find()
        {
            int num = c.Map(t).Length;
            res = new double[num];

            ToLastType<double, double> F = new ToLastType<double, double>(func);
            Differentiation diff = new Differentiation(F, t);

            for (int i = 0; i < num; i++)
            {
                kth = i;

                diff.Compute();
                res[kth] = diff.Result;
            }
        }

        /// <summary>
        /// The parameter t shadows the field, so func evaluates the differentiation's sample point
        /// rather than Time.
        /// </summary>
        private double func(double t)
        {
            return c.Map(t)[kth];
        }
    }
}
