using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions;
using Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations;
using Science.Mathematics.PeldaRa.EvaluationOfFunctions;
using Bracketmethod = Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions.Bracketmethod;

namespace Science.Mathematics.Calculus
{
    /// <summary>
    /// This class provides minimum value of a function between a lower limit and a upper limit. Also, it provides the argument at which the function takes its minimum value in the range.
    /// </summary>
    public class NonlinearSingleVariableFunction
    {
        /// <summary>
        /// f must be set, through the constructor or the Function property, before any Find method
        /// is called.
        /// </summary>
        private Function.DoubleToDouble f;
        private double minvalue;
        private double minat;
        private double root;
        private double deri;

        public NonlinearSingleVariableFunction()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="function">Stablishes single-variable, real-valued function</param>
        public NonlinearSingleVariableFunction(Function.DoubleToDouble function)
        {
            f = function;
        }

        /// <summary>
        /// Set function
        /// </summary>
        public Function.DoubleToDouble Function
        {
            set
            {
                f = value;
            }
        }

        /// <summary>
        /// This method calculates minimum value of the function between the lower limit and the upper limit.
        /// </summary>
        /// <param name="lowerLimit">Lower limit</param>
        /// <param name="upperLimit">Upper limit</param>
        public void FindMinimum(double lowerLimit, double upperLimit)
        {
            Bracketmethod bracketing = new Bracketmethod();

            if (Net.Check())
            {
                // The two limits seed the bracketing triple ax, bx, cx, which the golden-section
                // search then narrows.
                bracketing.bracket(lowerLimit, upperLimit, new Function.ToLastType<double, double>(f));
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

            Golden golden = new Golden();
            // golden returns the minimum value and leaves its position in Xmin; 1e-10 is the
            // tolerance passed to it.
            minvalue = golden.golden(bracketing.ax, bracketing.bx, bracketing.cx, f, 1e-10);
            minat = golden.Xmin;
            if (minat < lowerLimit || minat > upperLimit)
            {
                minat = Math.Max(lowerLimit, Math.Min(upperLimit, minat));
                minvalue = f(minat);
            }
        }

        /// <summary>
        /// This method gives minimum value of the function between a lower limit and a upper limit.
        /// </summary>
        public double MinimumValue
        {
            get
            {
                return minvalue;
            }
        }

        /// <summary>
        /// This method gives the argument at which the function takes its minimum value the between a lower limit and a upper limit.
        /// </summary>
        public double MinimumAt
        {
            get
            {
                return minat;
            }
        }

        /// <summary>
        /// This method calculates one root of the equation in a given interval.
        /// </summary>
        /// <param name="lowerLimit">Lower limit</param>
        /// <param name="upperLimit">Upper limit</param>
        public void FindRoot(double lowerLimit, double upperLimit)
        {
            Zbrent zbrent = new Zbrent();

            // The solver runs only when Net.Check() passes; otherwise a message box is shown, no
            // exception leaves the method, and Root keeps its earlier value (0 if never found).
            if (Net.Check())
            {
                // Zbrent needs f(lowerLimit) and f(upperLimit) of opposite sign; 1.0e-8 is the
                // tolerance on the root.
                root = zbrent.zbrent(f, lowerLimit, upperLimit, 1.0e-8);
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
        /// This method gives one root of the equation.
        /// </summary>
        public double Root
        {
            get
            {
                return root;
            }
        }

        /// <summary>
        /// This method calculates derivative at a value.
        /// </summary>
        /// <param name="at"></param>
        public void FindDerivative(double at)
        {
            Dfridr dfridr = new Dfridr();

            // As in FindRoot, a failed check only shows a message box and Derivative keeps its
            // earlier value.
            if (Net.Check())
            {
                // 0.001 is the initial step size for the extrapolated finite difference; a step
                // far smaller than the scale of f loses precision to rounding.
                deri = dfridr.dfridr(f, at, 0.001);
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
        /// This method gives derivative at a value.
        /// </summary>
        public double Derivative
        {
            get
            {
                return deri;
            }
        }
    }
}
