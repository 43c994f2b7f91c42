/*
 * Evaluates a complex function of parameters a, b, c at point z. When z lies within radius 0.5 of
 * the origin, it uses Hypser's series directly. Otherwise it takes the series value and derivative
 * at a nearby start point z0 and lets Odeint carry them forward with Hypdrv's derivative function,
 * from parameter 0.0 to 1.0.
 */
using static Science.Mathematics.Function;
using Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// Summary description for Hypgeo.L.180.
	/// </summary>
	class Hypgeo
	{
		protected Complex aa;
		protected Complex bb;
		protected Complex cc;
		protected Complex z0;
		protected Complex dz;
		private double EPS = 1.0e-6;

		/// <summary>
		/// constructor
		/// </summary>
		public Hypgeo()
		{
		}
		public Complex hypgeo(Complex a, Complex b, Complex c, Complex z)
		{
			Hypdrv hypdrv = new Hypdrv();
			Hypser hypser = new Hypser();
			Complex ans;
			Odeint ode = new Odeint(4);

			Complex[] ans2 = new Complex[2];
			double[] ys = new double[4];
			// Compares |z|² with 0.25, i.e. |z| with 0.5. For example, z = 0.3 + 0.4i gives 0.09 +
			// 0.16 = 0.25, so the series is used.
			if(z.Real * z.Real + z.Imaginary * z.Imaginary <= 0.25) 
			{
				hypser.hypser(a, b, c, z);
				ans = hypser.Series;
				ans2[1] = hypser.Deriv;
				return ans;
			}

			// Real part below 0 starts from -0.5; real part from 0 to 1 starts from 0.5; anything
			// past 1 starts from ±0.5i, with the sign taken from Im z. For z = 2 + 0i: z0 = 0.5i
			// and dz = 2 - 0.5i.
			if (z.Real < 0.0) z0 = new Complex(-0.5, 0.0);
			else if (z.Real <= 1.0) z0 = new Complex(0.5, 0.0);
			else z0 = new Complex(0.0, (z.Imaginary >= 0.0 ? 0.5 : -0.5));
			aa = a;
			bb = b;
			cc = c;
			dz = z - z0;
			// Hypdrv gets its parameters through these fields, so they must be set before odeint
			// calls hypdrv.hypdrv.
			hypdrv.aa = aa;
			hypdrv.bb = bb;
			hypdrv.cc = cc;
			hypdrv.z0 = z0;
			hypdrv.dz = dz;
			hypser.hypser(aa, bb, cc, z0);
			ans2[0] = hypser.Series;
			ans2[1] = hypser.Deriv;
			// Odeint works on real arrays, so the complex value and derivative are packed as (Re,
			// Im, Re, Im).
			ys[0] = ans2[0].Real;
			ys[1] = ans2[0].Imaginary;
			ys[2] = ans2[1].Real;
			ys[3] = ans2[1].Imaginary;
			DoubleDoubleAToDoubleA f = new DoubleDoubleAToDoubleA(hypdrv.hypdrv);
			ode.odeint(ys, 4, 0.0, 1.0, EPS, 0.1, 0.0001, f);
			// Only the value slots are read back; the integrated derivative in ys[2..3] is not
			// returned.
			ans2[0] = new Complex(ys[0], ys[1]);

			return ans2[0];
		}
	}
}
