/*
 * Runs Newton steps from the midpoint of [x1, x2], where funcd returns f in element 0 and its
 * derivative in element 1. The estimate moves by f/f' until that step is below xacc. Leaving the
 * bracket only shows a dialog; after JMAX = 20 steps a dialog is shown and NaN is returned.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations 
{
	class Rtnewt
	{
		int JMAX = 20;

		public Rtnewt()
		{
		}

		public double rtnewt(Function.DoubleToDoubleA funcd, double x1, double x2, double xacc)
		{
			int j;
			double df, dx, f;
			double rtn = 0.5*(x1+x2);
			for(j = 1; j <= JMAX; j++){
				double[] d = new double[2];
				d = funcd.Invoke(rtn);
				f = d[0];
				df = d[1];
				dx = f/df;
				rtn -= dx;
				if((x1-rtn)*(rtn-x2) < 0.0){
					try{ throw new Exception(); }
					catch(Exception){
						MessageBox.Show("Jumped out of brackets in rtnewt", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				if(Math.Abs(dx) < xacc) return rtn;
			}
			try{ throw new Exception(); }
			catch(Exception){
				MessageBox.Show("Maximum number of iterations exceeded in rtnewt", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return double.NaN;
		}
	}
}
