/*
 * Multiplies a 4x1 column matrix by a 1x4 row matrix into a 4x4 outer product and appends its rows
 * to result as space-separated lines, then multiplies in the reverse order for a 1x1 product
 * appended last. Each Compute call appends, so repeated calls accumulate text.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter1.Section5
{
    // EXAMPLE 6
    // Multiplying a Column Matrix by a Row Matrix
    public class Example06
    {
        // The scalar or string(for matrices) result from the computation
        private String result;

        /// <summary>
        /// Constructor
        /// </summary>
        public Example06()
        {
        }

        /// <summary>
        /// Retrieves the computed result
        /// </summary>
        public String Result
        {
            get
            {
                // Null until Compute has run.
                return result;
            }
        }


        /// <summary>
        /// Computes
        /// </summary>
        public void Compute()
        {
            // Four rows of one entry each, giving a column matrix.
            Double[,] values1 = { { 1 }, { 2 }, { 1 }, { 3 } };
            Matrix x = new Matrix(values1);
            Double[,] values2 = { { 2, 2, 1, 2 } };
            Matrix a2 = new Matrix(values2);
            // Each entry is z[i,j] = x[i,0] * a2[0,j]; for example z[3,0] = 3 * 2 = 6.
            Matrix z = x * a2;


            result += z[0, 0].ToString() + "   " + z[0, 1].ToString() + "   " +
                  z[0, 2].ToString() + "   " + z[0, 3].ToString() + "\r\n";

            result += z[1, 0].ToString() + "   " + z[1, 1].ToString() + "   " +
                  z[1, 2].ToString() + "   " + z[1, 3].ToString() + "\r\n";

            result += z[2, 0].ToString() + "   " + z[2, 1].ToString() + "   " +
                  z[2, 2].ToString() + "   " + z[2, 3].ToString() + "\r\n";

            // With x row value 3, this line reads 6 6 3 6.
            result += z[3, 0].ToString() + "   " + z[3, 1].ToString() + "   " +
                  z[3, 2].ToString() + "   " + z[3, 3].ToString() + "\r\n";



            // Row times column gives 2*1 + 2*2 + 1*1 + 2*3 = 13.
            Matrix z1 = a2 * x;

            result += z1[0, 0].ToString();
        }

    }
}
