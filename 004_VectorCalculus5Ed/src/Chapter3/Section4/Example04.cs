using System;
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter3.Section4
{
    // EXAMPLE 4 AND 6
    // Finding Minima and Maxima with the
    // Lagrange Multipliers Method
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
            ToLastType<Double[], Double> func1 =
                new ToLastType<Double[], double>(func);

            ToLastType<Double[], Double[]> g1 =
                new ToLastType<Double[], Double[]>(gf);

            // The solver starts from these values, so the critical point it reports depends on
            // this guess. Other starting values can converge to a different point.
            Double[] initialGuess = { 1, 1, 2 };
            // This is the starting value for the one multiplier; its length matches the single
            // constraint returned by gf.
            Double[] initialMultiplier = { 0.1 };
            LagrangeMultiplierMethod lagrangeMtd =
                new LagrangeMultiplierMethod(func1, g1, initialGuess, initialMultiplier);
            lagrangeMtd.Compute();

            result += lagrangeMtd.CriticalPoint[0].ToString() + "\r\n";
            result += lagrangeMtd.CriticalPoint[1].ToString() + "\r\n";
            result += lagrangeMtd.CriticalPoint[2].ToString() + "\r\n";
            // The output is four lines: x, y and z of the critical point, then lambda.
            result += lagrangeMtd.LagrangeMultiplier[0].ToString() + "\r\n";
        }

        /// <summary>
        /// The multivariable function
        /// </summary>
        /// <param name="x">Coordinate</param>
        /// <returns>The multivariable function value at x</returns>
        private Double func(Double[] x)
        {
            return x[0] * x[1] * x[2];
        }


        /// <summary>
        /// The constraint
        /// </summary>
        /// <param name="x">Coordinate</param>
        /// <returns>The constraint value at x</returns>
        private Double[] gf(Double[] x)
        {
            Double[] result = new Double[1];
            // The constraint is written as g(x) = 0, which is why 5 is subtracted, giving xy + yz
            // + zx = 5. The result array holds one entry per constraint.
            result[0] = x[0] * x[1] + x[1] * x[2] + x[2] * x[0] - 5;
            return result;
        }


    }
}
