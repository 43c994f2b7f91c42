/*
 * Performs a pivot exchange in place on tableau a about element (ip,kp), over rows 0..i1 and
 * columns 0..k1; the pivot element becomes its reciprocal.
 */
namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Simp3
	{
		public Simp3() { }
		public void simp3(double[,] a, int i1, int k1, int ip, int kp)
		{
			int ii,kk; 

			double piv = 1.0/a[ip,kp];
			for (ii=1;ii<=i1+1;ii++)
				if (ii-1 != ip) {
					a[ii-1,kp] *= piv; 
					for (kk=1;kk<=k1+1;kk++)
						if (kk-1 != kp)
							a[ii-1,kk-1] -= a[ip,kk-1]*a[ii-1,kp]; 
				}

			for (kk=1;kk<=k1+1;kk++)
				if (kk-1 != kp) a[ip,kk-1] *= -piv; 
			a[ip,kp]=piv;
		}
	}
}
