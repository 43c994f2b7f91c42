/*
 * Runs a secant search from x1 and x2, keeping the point with the smaller |f| as rts. It returns
 * when a step is below xacc or f is exactly 0, and after MAXIT = 30 steps it shows a dialog and
 * returns 0. For f(x) = x - 2 on [0, 3], one step from rts = 3, xl = 0 gives 2.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	class Rtsec
	{
		int MAXIT = 30;

		public Rtsec()
		{
		}

		public double rtsec(Function.DoubleToDouble func, double x1, double x2, double xacc){
			int j;
			double fl = func.Invoke(x1);
			double f = func.Invoke(x2);
			double xl, swap, dx, rts;
			if(Math.Abs(fl) < Math.Abs(f)){
				rts = x1;
				xl = x2;
				swap = fl;
				fl = f;
				f = swap;
			}
			else{
				xl = x1;
				rts = x2;
			}
			for(j = 1; j <= MAXIT; j++){
				dx = (xl - rts)*f/(f - fl);
				xl = rts;
				fl = f;
				rts += dx;
				f = func.Invoke(rts);
				if(Math.Abs(dx) < xacc || f == 0.0) return rts;
			}
			try{ throw new Exception(); }
			catch(Exception){
				MessageBox.Show("Maximum number of iterations exceeded in rtsec", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return 0.0;
		}
	}
}
