
namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
    /// <summary>
    /// Common state for adaptive steppers; step must set hdid and hnext, which Odeint reads after
    /// each call.
    /// </summary>
    public class StepperBase
    {
        public double atol;
        public double rtol;
        public bool dense;       //Use dense output when true.
        public double hdid;      //The stepsize actually accomplished.
        public double hnext;     //The suggested stepsize for the subsequent step.

        /// <summary>
        /// derivs returns dy/dx; partial returns ∂f/∂x and jacobian ∂f/∂y, both needed by implicit
        /// steppers.
        /// </summary>
        public Function.ToLastType<double, double[], double[]> derivs;
        public Function.ToLastType<double, double[], double[]> partial;
        public Function.ToLastType<double, double[], double[,]> jacobian;

        protected double xold;   /* The abscissa at the beginning of the step.*/
        protected double[] yout; /* Output values. */
        protected double[] yerr; /* Error estimates. */ 
        protected int n;         /* Number of variables being used in the current integration */ 
        public int neqn;       /* Total number of equations. */
        /// <summary>
        /// Relative threshold: a step smaller than |x|·EPS is reported as underflow.
        /// </summary>
        protected double EPS = 1.0e-06;

        public StepperBase(int nvar)
        {
            n = nvar;
        }

        /// <summary>
        /// The base versions do nothing; a subclass must override them.
        /// </summary>
        public virtual void step(ref double x, double[] y, double[] dydx, double htry)
        { }

        public virtual double dense_out(int i, double x, double h)
        {
            return 0.0;
        }
    }

}
