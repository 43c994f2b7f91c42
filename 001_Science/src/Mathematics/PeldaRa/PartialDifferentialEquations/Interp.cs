/*
 * Fills the nf by nf grid uf from the (nf/2+1)-square grid uc. Coarse values go to even fine
 * indices, then the odd rows on those columns, and finally the odd columns, are set to neighbour
 * averages.
 */
namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	class Interp
	{
		public Interp(){
		}

		public void interp(double[,] uf, double[,] uc, int nf){
			int ic, iif, jc, jf;
			int nc = nf/2+1;
			for(jc = 1, jf = 1; jc <= nc; jc++, jf+=2) for(ic = 1; ic <= nc; ic++)
				uf[2*ic-2, jf-1] = uc[ic-1, jc-1];
			for(jf = 1; jf <= nf; jf+=2) for(iif = 2; iif < nf; iif+=2)
				uf[iif-1, jf-1] = 0.5*(uf[iif,jf-1]+uf[iif-2,jf-1]);
			for(jf = 2; jf < nf; jf+=2) for(iif = 1; iif <= nf; iif++)
				uf[iif-1, jf-1] = 0.5*(uf[iif-1,jf]+uf[iif-1,jf-2]);
		}
	}
}
