/*
 * Minimizes func from p along the n directions held as the columns of xi. Each pass runs linmin
 * along every column, noting the largest single drop del and its 1-based column ibig. It returns
 * once the pass's total drop is within ftol relative to the values. Otherwise it evaluates the
 * extrapolated point 2p - pt and may adopt the displacement p - pt as a new direction.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	class Powell
	{
		int iter;
		double fret;
		double TINY = 1.0e-25;
		int ITMAX = 200;

		public Powell()
		{
		}

		public int Iteration {
			get { return iter; }
		}

		public double ValueAtP {
			get { return fret; }
		}

		public void powell(double[] p, double[,] xi, int n, double ftol, Function.DoubleAToDouble func){
			Linmin linmin = new Linmin();
			int i, ibig, j;
			double del, fp, fptt, t;
			double[] pt = new double[n];
			double[] ptt = new double[n];
			double[] xit = new double[n];

			fret = func.Invoke(p);
			for(j = 0; j < n; j++) pt[j] = p[j];
			iter = 1;
			for(;;){
				fp = fret;
				ibig = 0;
				del = 0.0;
				for(i = 0; i < n; i++){
					for(j = 0; j < n; j++) xit[j] = xi[j,i];
					fptt = fret;

					linmin.linmin(p, xit, n, func);
					fret = linmin.ValueAtP;

					if(fptt - fret > del){
						del = fptt - fret;
						ibig = i+1;
					}
				}
				if(2.0*(fp-fret) <= ftol*(Math.Abs(fp)+Math.Abs(fret))+TINY) return;
				// At ITMAX a dialog is shown and the search stops.
				if(iter == ITMAX){
					try{ throw new Exception(); }
					catch(Exception){
						MessageBox.Show("powell exceeding maximum iterations.", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return;
				}
				for(j = 0; j < n; j++){
					ptt[j] = 2.0*p[j]-pt[j];
					xit[j] = p[j] - pt[j];
					pt[j] = p[j];
				}
				fptt = func.Invoke(ptt);
				if(fptt < fp){
					t = 2.0 * (fp - 2.0*fret + fptt) * (fp - fret - del) * (fp - fret - del) - del * (fp - fptt) * (fp - fptt);
					// When t < 0, linmin searches along p - pt, the last column moves into slot
					// ibig-1, and the new direction takes the last column.
					if(t < 0.0){
						linmin.linmin(p, xit, n, func);
						fret = linmin.ValueAtP;
						for(j = 0; j < n; j++){
							xi[j,ibig-1] = xi[j,n-1];
							xi[j,n-1] = xit[j];
						}
					}
				}
				iter++;
			}
		}
	}
}
