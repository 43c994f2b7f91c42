using System;
using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// The regularized lower incomplete gamma function P(a,x) by its series, returned in Gamser.
	/// The series suits x &lt; a+1.
	/// </summary>
	class Gser
	{
		const int ITMAX = 100;
		const double EPS = 3.0e-7;
		double gamser, gln;

		public Gser()
		{
		}

		public double Gamser { get { return gamser; } }

		public void gser(double a, double x)
		{
			Gammln gl = new Gammln();
			gln = gl.gammln(a);
			if (x <= 0.0) {
				gamser = 0.0;
				return;
			}
			double ap = a;
			double del, sum;
			del = sum = 1.0 / a;
			for (int n = 1; n <= ITMAX; n++) {
				++ap;
				del *= x / ap;
				sum += del;
				if (Math.Abs(del) < Math.Abs(sum) * EPS) break;
			}
			gamser = sum * Math.Exp(-x + a * Math.Log(x) - gln);
		}
	}
}
