using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter7.Section3
{
    // EXAMPLE 3
    public class Example03
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example03()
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
            Surface surface =
                new Surface(func1);
            
            // Tangent vector
            Double[] point = { 1, 0 };
            // The point is in parameter space (r, theta), not in xyz.
            TangentVectorOnSurface tangent1 = new TangentVectorOnSurface(surface, point);

            tangent1.Compute();
            // The % operator gives the cross product of the two tangent vectors, which is the
            // surface normal at (r, theta) = (1, 0).
            Vector tangentVector = tangent1.Result[0] % tangent1.Result[1];
            result += tangentVector[0].ToString() + "\r\n" +
                tangentVector[1].ToString() + "\r\n" +
                tangentVector[2].ToString() + "\r\n";
        }

        /// <summary>
        /// Vector function
        /// </summary>
        /// <param name="u">Parameters</param>
        /// <returns>Value of the parameterization self at u: it returns a 3-coordinate vector</returns>
        private Double[] func(Double[] u)
        {
            Double[] result = new Double[3];
            result[0] = u[0] * Math.Cos(u[1]);
            result[1] = u[0] * Math.Sin(u[1]);
            // Example: at (1, 0) this gives (1, 0, 1). The tangents there are (1, 0, 2) and (0, 1,
            // 0), so the normal is (-2, 0, 1).
            result[2] = u[0] * u[0] + u[1] * u[1];
            return result;
        }

    }
}
