using System;
using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;
using System.Windows.Forms;
using Science;

namespace Science.Mathematics.Calculus
{
	/// <summary>
    /// "LinearEquation" class - represents a system of linear equation.
    /// This class can find the solution vector of the equation "A x = xi".
	/// </summary>
	public class LinearEquation
	{
		private double[] x;
		private double[] xi;
		private double[,] a;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearEquation"/> class.
        /// </summary>
        public LinearEquation() 
		{}

        /// <summary>
        /// Sets the vector xi.
        /// </summary>
        /// <value>The vector.</value>
        public double[] Vector
        {
            set
            {
                xi = value;
            }
        }

        /// <summary>
        /// Sets the matrix A.
        /// </summary>
        /// <value>The matrix.</value>
        public double[,] Matrix
        {
            set
            {
                a = value;
            }
        }

        /// <summary>
        /// Gets the solution vector.
        /// </summary>
        /// <value>The solution.</value>
        public double[] Solution
		{
            get
            {
                return x;
            }
		} // End of Solution

        /// <summary>
        /// Solves the system of linear equation.
        /// </summary>
        public void Solve()
        {
            // Solves on a copy of xi, because lubksb overwrites its vector argument with the
            // solution.
            x = new double[xi.Length];
            for (int i = 0; i < xi.Length; i++) x[i] = xi[i];

            Ludcmp ludcmp = new Ludcmp();
            Lubksb lubksb = new Lubksb();

        // Net.Check gates the solve. When it returns false, x keeps the copy of xi and a message
        // box is shown.
        if (Net.Check())
        {
            // ludcmp replaces a with its LU factors, so the matrix the caller passed is changed in
            // place. Both calls must run in this order on the same array.
            ludcmp.ludcmp(a);
            lubksb.lubksb(a, ludcmp.RowPermutation, x);
        }
        else
        {
          try
          {      
          throw new Exception();
          }
          catch(Exception){MessageBox.Show("Please support our authors.", "Invalid user", MessageBoxButtons.OK, MessageBoxIcon.Stop);}
        }
      } // End of Solve

	}
} // End of namespace Science.Mathematics.Calculus
