using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section2
{
    // EXAMPLE 2
    public class Example02
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example02()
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
            Science.Mathematics.VectorCalculus.Path pAb =
                    new Science.Mathematics.VectorCalculus.Path(func1);
            // With t from 0 to 1 the path runs from (0, 0, 1) to (1, 1, 1).
            pAb.ParameterFrom = 0;
            pAb.ParameterTo = 1;

            ToLastType<Double[], Double[]> f1 = new ToLastType<Double[], Double[]>(f);
            VectorField fld = new VectorField(f1);

            LineIntegral elLineInt = new LineIntegral(fld, pAb);
            elLineInt.Compute();


            // The numeric line integral comes first and the exact value second, each on its own
            // line.
            result += elLineInt.Result.ToString() + "\r\n";
            
            // Exact value: with x = t and y = t*t, dx = dt and dy = 2t dt, while dz = 0. The
            // integral of t^2 + 2t^4 from 0 to 1 is 1/3 + 2/5 = 11/15.
            Double res = 11.0 / 15;
            result += res.ToString() + "\r\n";
        }

        /// <summary>
        /// Path
        /// </summary>
        /// <param name="t">Parameter</param>
        /// <returns>Value of the path parameterization self at t</returns>
        private Double[] func(Double t)
        {
            Double[] result = new Double[3];
            result[0] = t;
            result[1] = t * t;
            result[2] = 1;
            return result;
        }

        /// <summary>
        /// Vector field
        /// </summary>
        /// <param name="x">3-coordinate vector</param>
        /// <returns>3-coordinate vector</returns>
        private Double[] f(Double[] x)
        {
            Double[] result = new Double[3];
            result[0] = x[0] * x[0];
            result[1] =  x[0] * x[1];
            result[2] = 1;
            return result;
        }

    }
}
