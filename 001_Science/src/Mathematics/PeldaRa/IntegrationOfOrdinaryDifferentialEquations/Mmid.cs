namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	/// <summary>
	/// Modified midpoint step: advances y[0..nvar-1] from xs over htot in nstep substeps; the
	/// result is read through Yout.
	/// </summary>
	class Mmid
	{
		double[] yout;

		public Mmid(int nvar)
		{
			yout = new double[nvar];
		}

		public double[] Yout { get { return yout; } }

		public void mmid(double[] y, double[] dydx, int nvar, double xs, double htot, int nstep, Function.DoubleDoubleAToDoubleA derivs)
		{
			int n, i;
			double x, swap, h2, h;
			double[] ym = new double[nvar];
			double[] yn = new double[nvar];
			yout = new double[nvar];
			h = htot / nstep;
			// First step.
			for (i = 0; i < nvar; i++) {
				ym[i] = y[i];
				yn[i] = y[i] + h * dydx[i];
			}
			x = xs + h;
			yout = derivs(x, yn);
			h2 = 2.0 * h;
			// General step.
			for (n = 2; n <= nstep; n++) {
				for (i = 0; i < nvar; i++) {
					swap = ym[i] + h2 * yout[i];
					ym[i] = yn[i];
					yn[i] = swap;
				}
				x += h;
				yout = derivs(x, yn);
			}
			// Last step: the smoothed average.
			for (i = 0; i < nvar; i++)
				yout[i] = 0.5 * (ym[i] + yn[i] + h * yout[i]);
		}
	}
}
