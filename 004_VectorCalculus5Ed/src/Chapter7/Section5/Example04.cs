using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section5
{
    // EXAMPLE 4
    public class Example04
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example04()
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
            // Vector function
            ToLastType<double[], double[]> func1 = new ToLastType<double[], double[]>(func);
            // Surface
            Science.Mathematics.VectorCalculus.Surface surface =
                new Science.Mathematics.VectorCalculus.Surface(func1);
            // Default parameters values
            surface.Parameter1StartValue = 0;
            surface.Parameter1EndValue = 1;
            surface.Parameter2StartValue = 0;
            surface.Parameter2EndValue = 1;


            // Scalar function
            ToLastType<Double[], Double> gfunc1 = new ToLastType<double[], double>(gfunc);
            SurfaceIntegralScalar surfaceIntegral1 =
                new SurfaceIntegralScalar(gfunc1, surface);
            surfaceIntegral1.Compute();
            // Result is null until Compute runs, and each call appends rather than replaces, so a
            // second Compute leaves two result pairs in the string.
            result += surfaceIntegral1.Result.ToString() + "\r\n";

            // Direct
            Double res = Math.Sqrt(3) / 6;
            // This is the exact value sqrt(3)/6, about 0.2887, printed so it can be compared with
            // the numeric integral above.
            result += res.ToString() + "\r\n";
        }

        /// <summary>
        /// Vector function
        /// </summary>
        /// <param name="u">Parameters</param>
        /// <returns>Value of the parameterization self at u: it returns a 3-coordinate vector</returns>
        private Double[] func(Double[] u)
        {
            Double[] result = new Double[3];
            result[0] = u[0];
            result[1] = u[1];
            result[2] = 1 - u[0] - u[1];
            return result;
        }

        /// <summary>
        /// The integrand
        /// </summary>
        /// <param name="x">Parameter</param>
        /// <returns>Value of the integrand</returns>
        private Double gfunc(Double[] x)
        {
            // The parameter square covers u+v up to 2, but the triangle x+y+z=1 in the first
            // octant needs z >= 0; zeroing the integrand where z < 0 drops the half of the square
            // outside the triangle.
            if (x[2] < 0)
                return 0;
            return x[0];
        }
    }
}
