/*
 * Copies the leading n by n block of ain into aout, column by column.
 */
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	class Copy
	{
		public Copy()
		{
		}
		public void copy(double[,] aout, double[,] ain, int n)
		{
			int i, j;
			for (j=0; j<n; j++) 
				for (i=0; i<n; i++) aout[i, j]=ain[i, j];
		}
	}
}
