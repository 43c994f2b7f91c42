/*
 * Solves a·x = b from the LU factors in a and the row order in indx, leaving x in b; n is taken as
 * the square root of a's element count.
 */
using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	class Lubksb
	{
		public Lubksb(){

		}

		public void lubksb(double[,] a, int[] indx, double[] b){
			int n = Convert.ToInt32(Math.Sqrt(a.Length));
			int i;
			int ii = 0;
			int ip, j;
			double sum;
			for(i = 0; i < n; i++){
				ip = indx[i];
				sum = b[ip];
				b[ip] = b[i];
				if(ii != 0){
					// ii is one past the index of the first non-zero b entry, so the zeros before
					// it skip the sums.
					for(j = ii-1; j <= i-1; j++) sum -= a[i,j]*b[j];
				}
				else if(sum != 0.0) ii = i+1;
				b[i] = sum;
			}
			for(i = n-1; i >= 0; i--){
				sum = b[i];
				for(j = i+1; j < n; j++) sum -= a[i,j]*b[j];
				b[i] = sum/a[i,i];
			}
		}
	}
}
