/*
 * erf and erfc fold negative arguments onto erfccheb through erfc(-x) = 2 - erfc(x), so erfccheb
 * only gets z >= 0 from them. inverfc starts from a rational guess and refines it with two Halley
 * steps through erfc, and inverf reuses it as inverfc(1 - p).
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	/// <summary>
	/// Computes the error function.
	/// </summary>
	public class Erf
	{
		int ncof = 28;
		double[] cof = {-1.3026537197817094, 6.4196979235649026e-1,
			   1.9476473204185836e-2,-9.561514786808631e-3,-9.46595344482036e-4,
				3.66839497852761e-4,4.2523324806907e-5,-2.0278578112534e-5,
			   -1.624290004647e-6,1.303655835580e-6,1.5626441722e-8,-8.5238095915e-8,
				6.529054439e-9,5.059343495e-9,-9.91364156e-10,-2.27365122e-10,
				9.6467911e-11, 2.394038e-12,-6.886027e-12,8.94487e-13, 3.13092e-13,
			   -1.12708e-13,3.81e-16,7.106e-15,-1.523e-15,-9.4e-17,1.21e-16,-2.8e-17};
		public Erf(){}

		public double erf(double x)
		{
			if (x >= 0.0) return 1.0 - erfccheb(x);
			else return erfccheb(-x) - 1.0;
		}

		public double erfc(double x)
		{
			if (x >= 0.0) return erfccheb(x);
			else return 2.0 - erfccheb(-x);
		}

		private double erfccheb(double z) {
			int j;
			double t, ty, tmp;
			double d = 0.0;
			double dd = 0.0;
			double res;

			if (z < 0.0) {
				try { throw new System.Exception(); }
				catch (System.Exception) { MessageBox.Show("erfccheb requires nonnegative argument", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
			}
			
			t = 2.0 / (2.0 + z);
			ty = 4.0 * t - 2.0;
			// Clenshaw recurrence runs from cof[ncof-1] down to cof[1] in ty; since t = 2/(2+z)
			// lies in (0,1] for z >= 0, ty lies in (-2,2]. cof[0] enters halved on the final line.
			for (j = ncof - 1; j > 0; j--) {
				tmp = d;
				d = ty * d - dd + cof[j];
				dd = tmp;
			}
			res = t * Math.Exp(-z * z + 0.5 * (cof[0] + ty * d) - dd);
			return res;
		}

		public double inverfc(double p)
		{
			// p outside (0,2) returns a fixed ±100 instead of reaching the logarithm.
			if (p >= 2.0) return -100.0;
			if (p <= 0.0) return 100.0;
			double res;
			// pp folds p in (1,2) onto 2 - p, so the solve stays in the tail; e.g. p = 1.5 uses pp
			// = 0.5, and the sign is flipped at the return.
			double pp = (p < 1.0 ? p : 2.0 - p);
			double t = Math.Sqrt(-2.0 * Math.Log(pp / 2.0)); // Initial guess
			res = -0.70711 * ((2.30753 + t * 0.27061) / (1.0 + t * (0.99229 + t * 0.04481)) - t);
			for (int j = 0; j < 2; j++)
			{
				double err = erfc(res) - pp;
				res += err / (1.1283791670955126 * Math.Exp(- Function.SQR(res)) - res * err); // Halley
			}
			return (p < 1.0 ? res : -res);
		}

		public double inverf(double p)
		{
			return inverfc(1.0 - p);
		}
	}
}
