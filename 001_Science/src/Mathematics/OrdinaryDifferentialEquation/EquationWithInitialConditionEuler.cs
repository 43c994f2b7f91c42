/*
 * Solves dy/dx = f(x, y) by forward Euler with a fixed step of 0.01. It starts from the initial
 * condition and advances over a span of TrialStepSize. Set FirstDerivativeFunction, Condition and
 * TrialStepSize before calling Solve. Solution returns the final state, and IndependentVariable
 * returns the nominal end point.
 */
namespace Science.Mathematics.OrdinaryDifferentialEquation
{
    public class EquationWithInitialConditionEuler
    {
        Science.Mathematics.Function.DoubleDoubleAToDoubleA fdf;
        double[] yold;
        double[] ynew;
        double[] dydx;
        InitialCondition ic;
        double xx;
        double htry;
        double deltat = 0.01;

        public EquationWithInitialConditionEuler()
        {
        }
        public Science.Mathematics.Function.DoubleDoubleAToDoubleA FirstDerivativeFunction
        {
            set
            {
                fdf = value;
            }
        }
        public InitialCondition Condition
        {
            set
            {
                ic = value;
            }
        }
        public void Solve()
        {
            double x = ic.At;
            yold = ic.Value;
            // ynew starts as all zeros. If htry is zero or negative, the loop never runs and
            // Solution stays zero.
            ynew = new double[yold.Length];

            // The step is not shortened at the end, so x can overshoot. For example, htry 0.025
            // takes three steps and ends at At + 0.03.
            while (x < ic.At + htry)
            {
                dydx = fdf(x, yold);
                for (int i = 0; i < yold.Length; i++)
                    ynew[i] = yold[i] + deltat * dydx[i];
                x += deltat;
                // The values are copied instead of swapping arrays, so ynew keeps the latest state
                // for Solution.
                for (int i = 0; i < yold.Length; i++)
                    yold[i] = ynew[i];
            }
            // Records At + htry, not the x the loop actually reached.
            xx = ic.At + htry;
        }
        public double IndependentVariable
        {
            get
            {
                return xx;
            }
            set
            {
                xx = value;
            }
        }
        public double TrialStepSize
        {
            get
            {
                return htry;
            }
            set
            {
                htry = value;
            }
        }
        public double[] Solution
        {
            get
            {
                return ynew;
            }
        }
    }
}
