using Hypergeometric = Science.Mathematics.SpecialFunction.Hypergeometric;

namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	/// <summary>
	/// Fifth-order Runge-Kutta (Cash-Karp) step with error control, through the stepper in
	/// SpecialFunction.Hypergeometric. y is advanced in place; X, Hdid and Hnext give the new x,
	/// the step taken and the step proposed next.
	/// </summary>
	class Rkqs
	{
		double x, hdid, hnext;

		public Rkqs()
		{
		}

		public double X { get { return x; } }
		public double Hdid { get { return hdid; } }
		public double Hnext { get { return hnext; } }

		public void rkqs(double[] y, double[] dydx, int n, double x, double htry, double eps, double[] yscal, Function.DoubleDoubleAToDoubleA derivs)
		{
			Hypergeometric.rkqs(y, dydx, n, x, htry, eps, yscal, new Hypergeometric.Function(derivs));
			this.x = Hypergeometric.xout;
			hdid = Hypergeometric.hdid;
			hnext = Hypergeometric.hnext;
		}
	}
}
