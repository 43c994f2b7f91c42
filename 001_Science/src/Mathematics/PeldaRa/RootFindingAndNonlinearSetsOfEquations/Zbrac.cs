/*
 * Widens a1..a2 until func has opposite signs at the two ends, returning 1 on success and 0 after
 * 50 tries. Each try moves the end with the smaller |func| outward by 1.6 times the width; for
 * example, from [0,1], moving x2 gives 2.6. The final ends are left in X1 and X2.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	class Zbrac
	{
		private double x1, x2;
		private double FACTOR = 1.6;
		private int NTRY = 50;
		public Zbrac()
		{
		}
		public double X1
		{
			set{ x1 = value; }
			get { return x1; }
		}
		public double X2
		{
			set{ x2 = value; }
			get { return x2; }
		}

	
		public int zbrac(Function.DoubleToDouble func, double a1, double a2)
		{
			X1 = a1;
			X2 = a2;
			if (x1 == x2) 
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show
						("Bad initial range in zbrac",
						"Invalid method",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			}
			int j;
			double f1 = func(x1);
			double f2 = func(x2);
			for(j=1;j<=NTRY;j++) 
			{
				if(f1*f2 < 0.0) return 1;
				if (Math.Abs(f1) < Math.Abs(f2))
					f1=func(x1 += FACTOR*(x1-x2));
				else
					f2=func(x2 += FACTOR*(x2-x1));
			}
			return 0;
		}
	}	
}
