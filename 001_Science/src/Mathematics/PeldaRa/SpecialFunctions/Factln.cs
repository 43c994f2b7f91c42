/*
 * Returns ln(n!), caching gammln(n+1) in a[2..100] on first use. Larger n are recomputed on each
 * call. Negative n shows a message and then returns 0 through the n ≤ 1 branch.
 */
using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;
using System;
namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Factln
	{
		/*Returns ln(n!).*/
		private double[] a = new double[101];

		public Factln()
		{}

		public double factln(int n)
		{
			Gammln gm=new Gammln();
			if (n < 0)
			{
				try
				{
					throw new Exception();
				}
				catch (Exception)
				{
                    System.Windows.Forms.MessageBox.Show("Negative factorial in routine factln", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			if (n <= 1) return 0.0;
			else if (n <= 100)
			{
				double jj;
				// A zero entry marks an uncomputed slot. Any n ≥ 2 gives ln(n!) > 0, so a filled
				// slot is never zero.
				if (a[n]==0.0)
					jj = a[n] = gm.gammln(n+1.0);
				else
					jj = a[n];
				return jj;
			}
			else
				return gm.gammln(n+1.0);
		}
	}
}
