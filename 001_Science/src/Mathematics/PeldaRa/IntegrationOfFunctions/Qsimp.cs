/*
 * Integrates func over [a,b] by turning successive Trapzd estimates into Simpson estimates. It
 * returns once j exceeds 5 and two successive estimates agree within relative EPS, or are both
 * zero. After JMAX stages it shows a message box and returns 0.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
	/// <summary>
	/// Returns the integral of the function from a to b
	/// </summary>
	internal class Qsimp
	{
		#region Class attributes Non Public fields

		private double EPS = 1.0e-5;
		private int JMAX = 20;
		
		#endregion
		
		#region Class constructors

		public Qsimp()
		{
		}
		
		#endregion
		
		#region Class methods
		
		public double qsimp(Function.DoubleToDouble func, double a, double b)
		{
			Trapzd t = new Trapzd();
			int j;
			double s, st, ost = 0.0, os = 0.0;
	
			for(j = 1; j <= JMAX; j++)
			{
				st = t.trapzd(func, a, b, j);
				// Simpson value built from this trapezoid estimate and the previous one.
				s = (4.0*st - ost)/3.0;
				if(j > 5)
					if(Math.Abs(s-os) < EPS*Math.Abs(os) ||
					   (s == 0.0 && os == 0.0))
						return s;
				os = s;
				ost = st;
			}
			
			try
			{
				throw new Exception();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Too many steps in routine qsimp", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			return 0.0;

		}

		#endregion
	}
}
