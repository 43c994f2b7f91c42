/*
 * Finds, among columns ll[0..nll-1] of row mm, the largest entry (signed when iabf is 0, otherwise
 * by magnitude), giving its column as Kp and its signed value as Bmax. Ties keep the first column;
 * nll <= 0 sets Bmax to 0 and leaves Kp as before.
 */
using System;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Simp1
	{
		int kp;
		double bmax;

		public Simp1()
		{
		}

		public int Kp {
			get { return kp; }
		}

		public double Bmax {
			get { return bmax; }
		}

		public void simp1(double[,] a, int mm, int[] ll, int nll, int iabf){
			if(nll <= 0) bmax = 0.0;
			else{
				kp = ll[0];
				bmax = a[mm,kp];
				double test;
				for(int k = 1; k < nll; k++){
					if(iabf == 0) test = a[mm,ll[k]]-bmax;
					else test = Math.Abs(a[mm,ll[k]]) - Math.Abs(bmax);
					if(test > 0.0){
						bmax = a[mm,ll[k]];
						kp = ll[k];
					}
				}
			}
		}
	}
}
