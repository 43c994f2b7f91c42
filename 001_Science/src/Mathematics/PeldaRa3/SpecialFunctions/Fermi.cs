/*
 * Evaluates the generalized Fermi–Dirac integral of x^k·sqrt(1 + θx/2)/(exp(x − η) + 1) for x from
 * 0 to infinity. val stores k, η and θ in fields that both integrands read, so it must set them
 * before integrating.
 */
using System;
using Science.Mathematics.PeldaRa3.IntegrationOfFunctions;
using Trapzd = Science.Mathematics.VectorCalculus.Trapzd;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	/// <summary>
	/// Summary description for Fermi.
	/// </summary>
	public class Fermi
	{
		public Fermi()
		{}
		
		private double kk,etaa,thetaa;

		public double fermi(double t) 
		{
			// The substitution x = exp(t − exp(−t)) has dx/dt = x·(1 + exp(−t)), so t in [−4.5, 5]
			// covers x from nearly 0 up to about e^5 ≈ 148.
			double denom = Math.Exp(t-Math.Exp(-t));
			return denom*(1.0 + Math.Exp(-t))
				*Math.Pow(denom,kk)*Math.Sqrt(1.0+thetaa*0.5*denom)
				/(Math.Exp(denom-etaa)+1.0);
		}

		public double fermi(double x, double del) 
		{
			// Below 1, the power factor uses del instead of x.
			if (x < 1.0) 
				return Math.Pow(del,kk)*Math.Sqrt(1.0+thetaa*0.5*x)
					/(Math.Exp(x-etaa)+1.0);
			else 
				return Math.Pow(x,kk)*Math.Sqrt(1.0+thetaa*0.5*x)
					/(Math.Exp(x-etaa)+1.0);
		}
	
		public double val(double k, double eta, double theta)
		{
			int JMAX = 11;
			double EPS = 3.0e-9;
			double a = -4.5;
			double b = 5.0;
			double q = 0.0;
			double ss;
			double s=0;
			double d;
			double absc = 3.7;

			this.kk = k;
			this.etaa = eta;
			this.thetaa = theta;
			
			if (eta <= 15.0) 
			{
				a = -4.5;
				b=5;
				Trapzd s1 = new Trapzd(fermi,a,b);
				for (int j=1; j<=JMAX; j++) 
				{
					ss = s1.next();
					// After the third refinement, this returns once two successive estimates agree
					// within a relative EPS.
					if (j > 3) if (Math.Abs(ss-s) <= EPS*Math.Abs(s)) return ss;
					s = ss;
				}
			} 
			else 
			{
	/* For large args split interal to be near singularity and to infinity (using
	   double-exponential substitution for latter)-recall fermi is function of two vars! */
				a=0;
				b=eta;
				d=eta;
				q=eta+60;
				absc = 4.3;
				DErule s1 = new DErule(fermi,a,b,absc);
				DErule s2 = new DErule(fermi,d,q,absc);

				for (int j=1; j<=JMAX; j++) 
				{
					ss = (s1.next()+s2.next());
					if (j > 3) if (Math.Abs(ss-s) <= EPS*Math.Abs(s)) return ss;
					s = ss;
				}
			}
			try{throw new ArithmeticException("no convergence in fermi");}
			catch(Exception) {System.Windows.Forms.MessageBox.Show("no convergence in fermi", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); throw;}
		}
	}
}
