/*
 * Replaces the ascending sorted values in w[0..n-1] with 1-based ranks, giving tied runs their
 * mean rank. s accumulates t³−t for each run of t ties. For w = {1,2,2,5}, w becomes {1,2.5,2.5,4}
 * and s = 6.
 */
namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	class Crank
	{
		private double s;
		public Crank()
		{ }

		public double S
		{
			get
			{
				return s;
			}
		}
		public void crank(ulong n, double[] w)
		{
			ulong j=1,ji,jt;
			double rank,t; s=0.0;
			while (j < n) {
				if (w[j] != w[j-1ul]) {
					w[j-1] = j;
					++j;
				} else {
					// jt stops at the first index past the tied run, or at n+1.
					for (jt=j+1;jt<=n && w[jt-1]==w[j-1ul];jt++);
					rank=0.5*(j+jt-1d);
					for (ji=j;ji<=(jt-1);ji++) w[ji-1]=rank;
					t=jt-j;

                    s += t * t * t - t;
					j=jt;
				}
			}
			// The last element is not ranked inside the loop unless it ends a tied run.
			if (j == n) w[n-1]=n;
		}
	}
}
