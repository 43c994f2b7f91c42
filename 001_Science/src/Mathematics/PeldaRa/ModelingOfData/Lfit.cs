/*
 * Fits a linear model by weighted least squares. funcs gives the basis values at each x, and the
 * parameters flagged in ia are found from the normal equations through gaussj while the others
 * stay fixed. Chi2 and Covariance are then filled for the caller.
 */
using System;
using System.Windows.Forms;

using Function = Science.Mathematics.Function;
using GaussianJordan = Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Gaussj;

namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	/// <summary>
	/// Summary description for lfit.
	/// </summary>
	internal class Lfit
	{
		double[,] covar;
		double chisq;

		public Lfit()
		{
		}

		public double[,] Covariance
		{
			get{return covar;}
		}

		public double Chi2
		{
			get{return chisq;}
		}

		public void lfit(double[] x, double[] y, double[] sig, int ndat, double[] a, bool[] ia, int ma, Function.DoubleToDoubleA funcs)
		{
			Covsrt covsrt=new Covsrt();
			GaussianJordan gaussj=new GaussianJordan();

			int i,j,k,l,m,mfit=0;
			double ym, wt,sum,sig2i;
			double[,] beta = new double[ma, 1];
			double[] afunc = new double[ma];

			for (j=0;j<ma;j++) if (ia[j]) mfit++;
			// With no fitted parameters the message is shown and execution continues.
			if (mfit == 0)
			{
				try
				{
					throw (new Exception());
				}
				catch(Exception)
				{
					MessageBox.Show("lfit: no parameters to be fitted","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
			}

			covar=new double[ma,ma]; // initialize covariance matrix

			for (j=0;j<mfit;j++) { 
				for (k=0;k<mfit;k++) covar[j,k]=0.0;
				beta[j,0]=0.0;}

			for (i=0;i<ndat;i++) { // Loop over data to accumulate coefficients of the normal equations.

				afunc=funcs.Invoke(x[i]);
				ym=y[i];

				// The contributions of fixed parameters are removed from the data first. For ma =
				// 3 and ia = {true,false,true}, mfit is 2, ym loses a[1]·afunc[1], and rows 0 and
				// 1 of covar stand for a[0] and a[2].
				if (mfit < ma) { // subtract the constant part 
					for (j=0;j<ma;j++)
						if (!ia[j]) ym -= a[j] * afunc[j]; 
				}
				sig2i=1.0/sig[i]/sig[i];
				
				// Only the lower triangle is accumulated, packed by fitted indices j and k, and
				// each point is weighted by 1/sig².
				for (j=0,l=0;l<ma;l++) {
					if (ia[l]) {
						wt=afunc[l]*sig2i;
						for (k=0,m=0;m<=l;m++)
							if (ia[m]) covar[j,k++] +=wt*afunc[m];
						beta[j++,0] +=ym*wt;
					}
				}
			}

			for (j=1;j<mfit;j++) // Fill in above the diagonal from symmetry.
				for (k=0;k<j;k++) 
					covar[k,j] = covar[j,k];


			gaussj.gaussj(covar,mfit,beta,1); // Matrix solution

			// gaussj leaves the solution in beta, whose packed entries go back into the flagged
			// slots of a.
			for (j=0,l=0;l<ma;l++) // Fill in coefficients.
				if (ia[l]) a[l] = beta[j++,0];

			
			chisq=0; // Evaluate chi-square of the fit.

			for (i=0;i<ndat;i++) {

				afunc=funcs.Invoke(x[i]);
				sum=0.0;

				for (j=0;j<ma;j++)
					sum += a[j] * afunc[j];

				chisq += ((y[i]-sum)/sig[i])*((y[i]-sum)/sig[i]);
			}

			covsrt.covsrt(covar,ma,ia,mfit);
		}
	}
}
