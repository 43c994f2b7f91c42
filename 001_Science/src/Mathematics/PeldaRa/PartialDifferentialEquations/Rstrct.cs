/*
 * Each coarse point (jc, jf) takes the fine point at twice its indices: interior points weight it
 * 1/2 and its four neighbours 1/8 each, while edge points copy it.
 */
namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	/// Half-weighting restriction of the fine grid uf[0..2nc-2][0..2nc-2] to the coarse grid
	/// uc[0..nc-1][0..nc-1].
	/// </summary>
	class Rstrct
	{
		public Rstrct()
		{
		}

		public void rstrct(double[,] uc, double[,] uf, int nc)
		{
			int nf = 2 * nc - 2;
			int ic = 2;
			int jf = 1;
			for (jf = 1; jf < nc - 1; jf++, ic += 2) {
				for (int jc = 1, if_ = 2; jc < nc - 1; jc++, if_ += 2) uc[jc, jf] = 0.5 * uf[if_, ic] + 0.125 * (uf[if_ + 1, ic] + uf[if_ - 1, ic] + uf[if_, ic + 1] + uf[if_, ic - 1]);
			}
			jf = 0;
			// nf = 2nc-2 is the last fine index, so for nc = 3, uc[1,2] copies uf[2,4].
			for (int jc = 0; jc < nc; jc++, jf += 2) {
				uc[jc, 0] = uf[jf, 0];
				uc[jc, nc - 1] = uf[jf, nf];
			}
			jf = 0;
			for (int jc = 0; jc < nc; jc++, jf += 2) {
				uc[0, jc] = uf[0, jf];
				uc[nc - 1, jc] = uf[nf, jf];
			}
		}
	}
}
