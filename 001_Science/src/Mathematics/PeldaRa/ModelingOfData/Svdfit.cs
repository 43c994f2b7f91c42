/*
 * Weighted linear least-squares fit. Row i of u holds each basis value funcs(x[i]) divided by
 * sig[i], and b holds y[i]/sig[i]. Svdcmp decomposes u in place into u, w and v, small singular
 * values are zeroed, and Svbksb writes the ma coefficients into a. The caller's u, v and w keep
 * the decomposition afterwards.
 */
using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	internal class Svdfit
	{
		double chisq;
		double TOL=1.0e-5;
		public Svdfit()
		{
		}
		public double Chi2{get{return chisq;}}
		public void svdfit(
			double[] x, double[] y, double[] sig,
			int ndata, double[] a, int ma, double [,]u, double[,]v, double[] w,Function.DoubleToDoubleA funcs)
		{
			Svbksb sk=new Svbksb();
			Svdcmp cm=new Svdcmp();
			
			int j,i;
			double tmploop;
			double wmax,thresh;
			double[] b;
			double[] afunc;
			b=new double[ndata];
			afunc=new double[ma];
			for ( i=0;i<ndata;i++) { 
				afunc=funcs(x[i]);
				tmploop=1.0/sig[i];
				for (j=0;j<ma;j++)  u[i,j]=afunc[j]*tmploop;
				b[i]=y[i]*tmploop; 
			}
			cm.svdcmp(u,ndata,ma,w,v); //Singular value 
			//decomposition.
			wmax=0.0; //Edit the singular
			for (j=0;j<ma;j++)
			{
				tmploop=w[j];
				if (tmploop > wmax) wmax=tmploop;
			}
			// Singular values below 1e-5 of the largest are set to zero before back-substitution.
			// For example, with a largest value of 200, any value under 0.002 is zeroed.
			thresh=TOL*wmax;
			for (j=0;j<ma;j++)
			{
				if (w[j] < thresh) w[j]=0.0; //values.
			}
			
			sk.svbksb(u,w,v,ndata,ma,b,a);
			//Solving equations.
			chisq=0.0;
			// Chi-square is recomputed from the fitted coefficients as the sum of ((y − Σ
			// a_j·f_j(x)) / sig)² over all points.
			for (i=0;i<ndata;i++) { 
				afunc=funcs(x[i]);
				tmploop=0.0;
				for (int j1=0;j1<ma;j1++) tmploop += a[j1]*afunc[j1];
				tmploop=(y[i]-tmploop)/sig[i];
				chisq += tmploop*tmploop; }
		}
	}
}
