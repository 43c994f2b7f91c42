/*
 * Chooses a row among rows 1..m of a for column kp. Only entries below -EPS qualify, and the
 * smallest ratio -a[i,0]/a[i,kp] wins; ties are settled by the first differing ratio over columns
 * 1..n. Ip stays 0 when no row qualifies.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Simp2
	{
		private int ip;
		private double EPS = 1.0e-6;
		public Simp2()
		{
		}
		public int Ip
		{
			get { return ip; }
		}
		public void simp2(double[,] a, int m, int n, int kp)
		{
			int k,i;
			double q1,q0,qp=0.0,q=0.0;

			ip=0;
			for (i = 1; i <= m; i++) if (a[i, kp] < -EPS) break;
			if (i > m) return;
			q0 = -a[i, 0]/a[i, kp];
			ip=i;
			for (i = ip+1; i <= m; i++) {
				if (a[i, kp] < -EPS) {
					q1 = -a[i, 0]/a[i, kp];
					if (q1 < q0) 
					{
						ip=i;
						q0=q1;
					}
					else if (q1 == q0) 
					{
						for (k = 1; k <= n; k++) 
						{
							qp = -a[ip, k]/a[ip, kp];
							q = -a[i, k]/a[i, kp];
							if (q != qp) break;
						}
						if (q < qp) ip=i;
					}
				}
			}
		}
	}
}
