using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section1
{
    // EXAMPLE 1
    public class Example01
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example01()
        {
        }

        /// <summary>
        /// Retrieves the computed result
        /// </summary>
        public String Result
        {
            get
            {
                return result;
            }
        }


        /// <summary>
        /// Computes
        /// </summary>
        public void Compute()
        {
            ToLastType<double, double[]> func1 = new ToLastType<double, double[]>(func);
            Science.Mathematics.VectorCalculus.Path path =
                    new Science.Mathematics.VectorCalculus.Path(func1);

            path.ParameterFrom = 0;
            // One full turn of the helix, from t = 0 to t = 2*pi.
            path.ParameterTo = 2 * Math.PI;

            ToLastType<Double[], Double> f1 = new ToLastType<Double[], Double>(f);
            PathIntegral pi = new PathIntegral(f1, path);
            pi.Compute();


            result += pi.Result.ToString() + "\r\n";


            // Exact value: along the helix f = 1 + t^2 and the speed is sqrt(2). The integral of
            // sqrt(2)(1 + t^2) over [0, 2pi] equals 2sqrt(2)pi/3 * (3 + 4pi^2).
            Double ExactSolution = 2 * Math.Sqrt(2) * Math.PI / 3 *
                (2 * Math.PI * 2 * Math.PI + 3);

            result += ExactSolution.ToString() + "\r\n";
        }

        /// <summary>
        /// Path
        /// </summary>
        /// <param name="t">Parameter</param>
        /// <returns>Value of the path parameterization self at t</returns>
        private Double[] func(Double t)
        {
            Double[] result = new Double[3];
            result[0] = Math.Cos(t);
            result[1] = Math.Sin(t);
            result[2] = t;
            return result;
        }

        /// <summary>
        /// Scalar field
        /// </summary>
        /// <param name="x">Parameter</param>
        /// <returns>Scalar field value at x</returns>
        private Double f(Double[] x)
        {
            // This is |x|^2. On the helix it reduces to 1 + t^2 because cos^2 + sin^2 = 1.
            return x[0] * x[0] + x[1] * x[1] + x[2] * x[2];
        }

    }
}
