using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
	/// <summary>
	/// Returns in c[0..np-1], in wrap-around order (N.B.!) consistent with the argument
	/// respons in two-sided processing, the Savitzky-Golay smoothing coefficients
	/// for a filter window of length (nl+nr+1) (i.e., nl points to the left, nr points to
	/// the right, and the middle one for the point being smoothed). The argument m
	/// is the degree of the smoothing polynomial, ld the order of the derivative desired.
	/// </summary>
    public class Savgol
    {
        public Savgol()
        {

        }
        public void savgol(double[] c, int np, int nl, int nr, int ld, int m) 
        {
            // For plain smoothing:
            // savgol(c,np,nl,nr,0,m)
            // with np = nl + nr + 1.
            if (np < nl+nr+1 || nl < 0 || nr < 0 || ld > m || nl+nr < m)
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("bad args in savgol","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            int k, j, imj, ipj;
            double sum, fac;
            double[,] A = new double[m + 1, m + 1];
            double[] b = new double[m + 1];
            for (ipj = 0; ipj <= m<<1; ipj++) 
            {
                // The k = 0 term contributes 1 only to the zeroth power sum, since 0^0 is taken as
                // 1.
                sum = (ipj != 0 ? 0.0 : 1.0);
                for (k = 1; k <= nr; k++) sum += Math.Pow((double)k,(double)ipj);
                for (k = 1; k <= nl; k++) sum += Math.Pow((double)-k,(double)ipj);
                int mm = Math.Min(ipj,2*m-ipj);
                // Entry (i, j) of the normal matrix is the sum of k^(i+j) over the window; every
                // pair with the same i+j gets the same sum.
                for (imj = -mm; imj <= mm; imj += 2) A[1 + (ipj + imj)/2 - 1, 1 + (ipj - imj)/2 - 1] = sum;
            }
            Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations.LUdcmp udc = new Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations.LUdcmp(A);
            for (j = 0; j < m+1; j++) b[j] = 0.0;
            // Solving A·b = e_ld gives the polynomial coefficients whose ld-th term yields the
            // filter for derivative ld; the result overwrites b.
            b[ld] = 1.0;
            udc.solve(b,b);
            for (k = 0; k < np; k++) c[k] = 0.0;
            for (k = -nl; k <= nr; k++) 
            {
                sum = b[0];
                fac = 1.0;
                int mm = m;
                // fac runs through k^j, so sum is the fitted polynomial evaluated at offset k.
                for (j = 1; j <= mm; j++) sum += b[j]*(fac *= k);
                // Wrap-around order: offset 0 goes to c[0], positive k to c[np-k], and negative k
                // to c[-k]. With np = 5 and k = -2, kk = 7 % 5 = 2.
                int kk = ((np-k) % np);
                c[kk] = sum;
            }
        }
    }
}
