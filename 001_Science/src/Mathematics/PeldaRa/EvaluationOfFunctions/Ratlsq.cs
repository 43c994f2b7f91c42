using System;
using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
	internal class Ratlsq
	{
		public Ratlsq()
		{
		}
		
		int NPFAC=8;
		int MAXIT=5;
		double PIO2=1.5707963267948966;
		double BIG=1.0e30;
		
		double dev;
		string res;
		public double Deviation{get{return dev;}}
		public string Result{get{return res;}}
		public void ratlsq(Function.DoubleToDouble fn, double a,double b, int mm,int kk,double[] cof)
		{
			Ratval rv=new Ratval();
			Svbksb svb=new Svbksb();
			Svdcmp svd=new Svdcmp();
			
			int j,i,jj;
			int ncof=mm+kk+1;
			// Samples eight points per coefficient; with mm 2 and kk 2 that is 40 points.
			int npt=NPFAC*ncof;
			double devmx,e,fac,pow,sum;
			
			double[] bb=new double[npt];
			double[] coff=new double[ncof];
			double[] ee=new double[npt];
			double[] fs=new double[npt];
			double[,] u=new double[npt,ncof];
			double[,] v=new double[ncof,ncof];
			double[] w=new double[ncof];
			double[] x=new double[npt];
			double[] y=new double[npt];
			//Evaluate at an odd number of approximately Chebyshev points.
			dev=BIG; //Large initial residual.
			for (i=1;i<=npt;i++) {
				// Points cluster towards both ends by a sine-squared spacing, mirrored about the
				// middle.
				if (i < npt/2) {
					e=PIO2*(i-1)/(npt-1);
					fac=a+(b-a)*Math.Sin(e)*Math.Sin(e);
				} else {
					e=PIO2*(npt-i)/(npt-1);
					fac=b-(b-a)*Math.Sin(e)*Math.Sin(e);
				}
				y[i-1]=fac;
				ee[i-1]=fn(fac);
				// fs and x start at 1 so the first pass is an unweighted fit with e 0.
				fs[i-1]=1.0;
				x[i-1]=1.0;
			}
			e=0.0; //Sign for first iteration.
			
			
			for (jj=1;jj<=MAXIT;jj++) { //Allow a fixed number of iterations.
				for (i=1;i<=npt;i++) { //Tabulate the functions and
					pow=x[i-1]; //the difference between a trial function and
					// The target is shifted by the mean error e with the sign of the previous
					// residual, pushing towards equal ripple.
					bb[i-1]=pow*(ee[i-1]+Math.Sign(fs[i-1])*e); //the desired function.
					for (j=1;j<=mm+1;j++) {
						u[i-1,j-1]=pow;
						pow *= y[i-1];
					}
					// Denominator terms carry minus the target because the fit is linearised as P
					// - f Q = 0.
					pow = -bb[i-1];
					for (j=mm+2;j<=ncof;j++) {
						pow *= y[i-1];
						u[i-1,j-1]=pow;
					}
				}
				svd.svdcmp(u,npt,ncof,w,v);
				//Singular value decompose in place.
				svb.svbksb(u,w,v,npt,ncof,bb,coff);
				// and solve by back-substitution.
				devmx=sum=0.0;
				for (j=1;j<=npt;j++) { //Evaluate the error at each point.
					fs[j-1]=rv.ratval(y[j-1],coff,mm,kk)-ee[j-1];
					x[j-1]=Math.Abs(fs[j-1]);
					sum += x[j-1];
					if (x[j-1] > devmx) devmx=x[j-1];
				}
				
				e=sum/npt; //Modify the weighting function.
				// Keeps the coefficients with smallest peak error, since iterations need not
				// improve steadily.
				if (devmx <= dev) { //save only the best coefficients.
					for (i=0;i<ncof;i++) cof[i]=coff[i];
					dev=devmx;
				}
				// Holds only the last iteration's report.
				res=" ratlsq iteration= "+Convert.ToString(jj)+"     max error = "+Convert.ToString(devmx);
			
			}
		}
		
		
	}
}
