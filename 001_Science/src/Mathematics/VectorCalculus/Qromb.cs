using System;

namespace Science.Mathematics.VectorCalculus
{
	class Qromb
	{
		public Qromb()
		{
		}

		/// <summary>
		/// Romberg: trapezoid refinements extrapolated to zero step over the last K estimates; step
		/// size squared drops by 4 each round.
		/// </summary>
		public double qromb(Function.ToLastType<double,double> func, double a, double b, double eps)
		{
			int JMAX=20,JMAXP=JMAX+1,K=5;
			double[] h=new double[JMAX];
			double[] hn=new double[JMAXP];
			Poly_interp polint=new Poly_interp(hn,h,K);
			hn[0]=1.0;
			double ss;
			Trapzd trap=new Trapzd(func,a,b);
			for(int j=1; j<=JMAX; j++)
			{
				h[j-1]=trap.next();
				// Needs at least K estimates before extrapolating; accepts when the last
				// correction is within eps relative to the estimate.
				if (j >= K)
				{
					ss=polint.rawinterp(j-K,0.0);
					if(Math.Abs(polint.dy) <= eps*Math.Abs(ss))
						return ss;
				}
				hn[j]=0.25*hn[j-1];
			}
			try
			{
				// Reaching here means JMAX refinements did not converge; a message box is shown
				// and the exception is passed to the caller.
				throw new System.Exception();
			}
			catch(System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Too many steps in routine qromb","Invalid method",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				throw;
			}
		}
	}
}
