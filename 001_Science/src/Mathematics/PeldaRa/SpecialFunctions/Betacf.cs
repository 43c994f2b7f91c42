/*
 * Evaluates a continued fraction in a, b and x by the modified Lentz scheme. d and c are clamped
 * away from zero by FPMIN before any division. Each iteration applies one even and one odd term to
 * h. The loop stops once the last factor is within EPS of 1. After MAXIT iterations without that,
 * a message box is shown, but h is still returned.
 */
using System;
namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Betacf
	{
		private int MAXIT = 100;
		private double EPS = 3.0e-7;
		private double FPMIN = 1.0e-30;
		public Betacf()
		{ }

		public double betacf(double a, double b, double x)
		{
			int m,m2;
			double aa,c,d,del,h,qab,qam,qap;

			qab=a+b;
			qap=a+1.0;
			qam=a-1.0;
			c=1.0;
			d=1.0-qab*x/qap;
			if (System.Math.Abs(d) < FPMIN) d=FPMIN;
			d=1.0/d;
			h=d;
			for (m=1;m<=MAXIT;m++) {
				m2=2*m;
				// Even step of the fraction. The coefficient is m(b−m)x / ((a−1+2m)(a+2m)).
				aa=m*(b-m)*x/((qam+m2)*(a+m2));
				d=1.0+aa*d;
				if (System.Math.Abs(d) < FPMIN) d=FPMIN;
				c=1.0+aa/c;
				if (System.Math.Abs(c) < FPMIN) c=FPMIN;
				d=1.0/d;
				h *= d*c;
				// Odd step. Only this step's factor del is tested for convergence.
				aa = -(a+m)*(qab+m)*x/((a+m2)*(qap+m2));
				d=1.0+aa*d;
				if (System.Math.Abs(d) < FPMIN) d=FPMIN;
				c=1.0+aa/c;
				if (System.Math.Abs(c) < FPMIN) c=FPMIN;
				d=1.0/d;
				del=d*c;
				h *= del;
				if (System.Math.Abs(del-1.0) < EPS) break;
			}
			if (m > MAXIT)
			{
				try
				{
					throw new Exception();
				}
				catch (Exception)
				{
                    System.Windows.Forms.MessageBox.Show("a or b too big, or MAXIT too small in betacf", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			return h;
		}
	}
}
