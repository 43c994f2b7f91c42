/*
 * Converts n Chebyshev coefficients c into power-series coefficients d. dd keeps the previous
 * step's values, and c[0] enters at half weight, so n=1 gives d[0]=0.5*c[0].
 */
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;

namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
	class Chebpc
	{
		public Chebpc()
		{
		}
		public void chebpc(double[] c, double[] d, int n)
		{
			int j,k;
			double sv;
			double[] dd = new double[n];
			for (j=0;j<n;j++) d[j]=dd[j]=0.0;
			d[0]=c[n-1];
			for (j=n-2;j>=1;j--) 
			{
				for (k=n-j;k>=1;k--) 
				{
					sv=d[k];
					d[k]=2.0*d[k-1]-dd[k];
					dd[k]=sv;
				}
				sv=d[0];
				d[0] = -dd[0]+c[j];
				dd[0]=sv;
			}
			for (j=n-1;j>=1;j--) d[j]=d[j-1]-dd[j];
			d[0] = -dd[0]+0.5*c[0];
		}
	}
}
