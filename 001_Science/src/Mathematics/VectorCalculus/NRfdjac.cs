using System;
using static Science.Mathematics.Function;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Summary description for NRfdjac.
	/// </summary>
	class NRfdjac
	{
		ToLastType<double[], double[]> func;
		public NRfdjac(ToLastType<double[], double[]> funcc)
		{
			func = funcc;
		}
		/// <summary>
		/// variable eps sets the value of the Jacobian´s step size in the finite difference approximation
		/// </summary>
		public double[,] Evaluate(double[] x, double[] fvec)
		{
			double EPS = 1.0e-8;
			int n = x.Length;
			double[,] df = new double[n, n];
			// xh is the same array as x. Each entry is nudged and then restored.
			double[] xh = x;
			for (int j = 0; j < n; j++) 
			{
				double temp = xh[j];
				// Relative step, falling back to EPS as an absolute step when x[j] is zero.
				double h = EPS * Math.Abs(temp);
				if (h == 0.0) h = EPS;
				xh[j] = temp + h;
				// Uses the step actually taken after rounding, so the difference quotient matches
				// it.
				h = xh[j] - temp;
				double[] f = func(xh);
				xh[j] = temp;
				for (int i = 0; i < n; i++) df[i, j] = (f[i] - fvec[i]) / h;
			}
			return df;
		}
	}
}
