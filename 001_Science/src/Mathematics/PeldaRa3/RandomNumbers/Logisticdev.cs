using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{

	/// <summary>
	/// Deviates from a logistic distribution with probability density p(x) = (exp(x) / sig)[1 + exp(x)]^-2
	/// </summary>
	public class Logisticdev:Ran {
		double mu;
		double sig;
		public Logisticdev(double mmu, double ssig, ulong i):base(i)
		{
			mu = mmu;
			sig = ssig;
		}
		public double dev()
		{
			double u;
			// u of 0 or 1 is rejected, since log(u / (1 - u)) is undefined there.
			do {
				u = doub();
			} while (u * (1.0-u) == 0.0);
			
			return mu + 0.5513288954217921 * sig * Math.Log(u / (1.0 - u));
		}
	}

	/// <summary>
	/// Returns a normally distributed deviate with mean mu and standard deviation sig, using the Box-Muller transformation.
	/// </summary>
	public class Normaldev_BM:Ran {
		double mu;
		double sig;
		double storedval;
		public Normaldev_BM(double mmu, double ssig, ulong i):base(i)
		{
			mu = mmu;
			sig = ssig;
			storedval = 0.0;
		}
		public double dev()
		{
			double fac, r, v1, v2;

			// storedval == 0 means no deviate is pending, so an exact zero from v1 is not kept.
			if (storedval == 0) {
				// Points outside the unit circle or at the origin are rejected, as the log and the
				// division need.
				do {
					v1 = 2.0 * doub() - 1.0;
					v2 = 2.0 * doub() - 1.0;
					r = v1*v1 + v2*v2;
				} while (r >= 1.0 || r == 0);
				fac = System.Math.Sqrt(-2.0 * System.Math.Log(r)/r);

				// nexr calculation is stored for later.
				storedval = v1*fac;
				return mu + sig * v2*fac;
			} else {
				fac = storedval;
				storedval = 0.0;
				return mu + sig * fac;
			}
		}
	}
	
	/// <summary>
	/// Deviates from a Lorentzian distribution. Used for modeling spectroscopic line shapes for example.
	/// </summary>
	public class Cauchydev:Ran {
		double mu;
		double sig;
		public Cauchydev(double mmu, double ssig, ulong i):base(i)
		{
			mu = mmu;
			sig = ssig;
		}
		public double dev()
		{
			double v1, v2;
			bool r;
			do {
				v1 = 2.0 * doub() - 1.0; // random point inside unit circle
				v2 = doub();
				// v2 == 0 is rejected to avoid dividing by zero.
				r = ((v1*v1+v2*v2) >= 1.0 || v2 == 0.0);
			} while (r);

			return mu + sig * v1 / v2;
		}
	}

}
