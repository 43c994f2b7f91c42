using System;
using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// The regularized upper incomplete gamma function Q(a,x) by its continued fraction (modified
	/// Lentz), returned in Gammcf. The fraction suits x &gt; a+1.
	/// </summary>
	class Gcf
	{
		const int ITMAX = 100;
		const double EPS = 3.0e-7, FPMIN = 1.0e-30;
		double gammcf, gln;

		public Gcf()
		{
		}

		public double Gammcf { get { return gammcf; } }

		public void gcf(double a, double x)
		{
			Gammln gl = new Gammln();
			double an, b, c, d, del, h;
			gln = gl.gammln(a);
			b = x + 1.0 - a;
			c = 1.0 / FPMIN;
			d = 1.0 / b;
			h = d;
			for (int i = 1; i <= ITMAX; i++) {
				an = -i * (i - a);
				b += 2.0;
				d = an * d + b;
				if (Math.Abs(d) < FPMIN) d = FPMIN;
				c = b + an / c;
				if (Math.Abs(c) < FPMIN) c = FPMIN;
				d = 1.0 / d;
				del = d * c;
				h *= del;
				if (Math.Abs(del - 1.0) < EPS) break;
			}
			gammcf = Math.Exp(-x + a * Math.Log(x) - gln) * h;
		}
	}
}
