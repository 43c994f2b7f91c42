using Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations;
namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
{
	/// <summary>
	/// shoot
	/// </summary>
	internal class Shoot
	{
		private double[] y;
        private Odeint odeint;
        private double[] score;
		
		/// <summary>
		/// Gets the score.
		/// </summary>
		/// <value>The score.</value>
        public double[] F 
        { 
            get 
            {
                return score;
            }
        }
		
        /// <summary>
        /// Accuracy passed to the integrator.
        /// </summary>
        private double EPS = 1.0e-6;

		/// <summary>
		/// Initializes a new instance of the <see cref="Shoot"/> class.
		/// </summary>
		/// <param name="nvar">The nvar.</param>
        public Shoot(int nvar)
        {
           y = new double[nvar];
           odeint = new Odeint(nvar);
        } // end of constructor

		/// <summary>
		/// shoot
		/// </summary>
		/// <param name="nvar">The nvar.</param>
		/// <param name="x1">The x1.</param>
		/// <param name="x2">The x2.</param>
		/// <param name="v">The v.</param>
		/// <param name="derivs">The derivs.</param>
		/// <param name="load">The load.</param>
		/// <param name="score">The score.</param>
		public void shoot(int nvar, double x1, double x2, double[] v, 
			              Function.DoubleDoubleAToDoubleA derivs,
						  Function.DoubleDoubleAIntToDoubleA load,
						  Function.DoubleDoubleAToDoubleA score)
		{
			double h1, hmin = 0.0;
			// The first step is 1/100 of the interval and hmin 0 sets no lower limit. Example:
			// x1=0 and x2=1 give h1=0.01.
			h1 = (x2 - x1)/100.0;
			// load builds the starting state at x1 from the trial parameters v. odeint then
			// carries y forward to x2 in place.
			y = load(x1,v, nvar);
            odeint.odeint(y, nvar, x1, x2, EPS, h1, hmin, derivs);
            // The mismatch at x2 is stored so the root finder can drive it to zero.
            this.score = score(x2, y);
		} // end of shoot
	} // end of class Shoot
} // end of namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
