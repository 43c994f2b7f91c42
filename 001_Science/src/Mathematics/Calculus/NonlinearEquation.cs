using System;
using Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations;
using System.Windows.Forms;

namespace Science.Mathematics.Calculus
{
    /// <summary>
    /// This class calculates roots of a set of equations.
    /// </summary>
    public class NonlinearEquation
    {
        private Function.DoubleAToDoubleA f;
        private Function.DoubleAToDoubleM j;
        private double[] x;
        private double[] xi;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NonlinearEquation()
        {
        }

        /// <summary>
        /// Set function.
        /// </summary>
        public Function.DoubleAToDoubleA Function
        {
            set
            {
                f = value;
            }
        }

        /// <summary>
        /// Set Jacobian.
        /// </summary>
        public Function.DoubleAToDoubleM Jacobian
        {
            set
            {
                j = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="function">A function into double[] constructable to Science.Mathematics.Function.DoubleAToDoubleA.</param>
        /// <param name="jacobian">Jacobian of a function into double[] or double[,] constructable to Science.Mathematics.Function.DoubleAToDoubleA or Science.Mathematics.Function.DoubleAToDoubleM.</param>
        public NonlinearEquation(Function.DoubleAToDoubleA function, Function.DoubleAToDoubleM jacobian)
        {
            f = function;
            j = jacobian;
        }

        /// <summary>
        /// This method calculates roots of the set of equations.
        /// </summary>
        public void Solve()
        {
            // InitialGuess must be set before Solve. It is copied because Mnewt refines x in
            // place, so the caller's array is left untouched and Solution returns the refined
            // copy.
            x = new double[xi.Length];
            for (int i = 0; i < xi.Length; i++) x[i] = xi[i];

            Mnewt mnewt = new Mnewt();
            Mnewt.NewtonFunctions newtonfunctions = new Mnewt.NewtonFunctions(func);

            // If the check fails, Solution holds the unchanged copy of the initial guess.
            if (Net.Check())
            {
                // At most 50 Newton steps, with tolerance 1.0e-9 on x and 1.0e-11 on the function
                // values.
                mnewt.mnewt(newtonfunctions, 50, x, x.Length, 1.0e-9, 1.0e-11);
            }
            else
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("Please support our authors.", "Invalid user", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Calls f once per row and j once per element, so with n = 3 each step makes 3 calls to f
        /// and 9 to j; both must return at least n entries.
        /// </summary>
        private void func(double[] xf, int n, double[]fvec, double[,] fjac)
        {
            for (int i = 0; i < n; i++) fvec[i] = f(xf)[i];
            for (int i = 0; i < n; i++)
            {
                for (int k = 0; k < n; k++) fjac[i, k] = j(xf)[i, k];
            }
        }

        /// <summary>
        /// This method gives roots of the set of equations.
        /// </summary>
        public double[] Solution
        {
            get
            {
                return x;
            }
        }

        /// <summary>
        /// Set initial guess.
        /// </summary>
        public double[] InitialGuess
        {
            set
            {
                xi = value;
            }
        }
    }
}
