/*
 * Fits y = a + b·x to points with errors in both x and y by minimizing chi-square over the line's
 * angle rather than its slope. The y data and errors are first scaled by gam so both axes have
 * equal variance. A weighted straight-line fit gives the starting slope, and Brent brackets and
 * minimizes chixy. The angles where chi-square has risen by one above its minimum then give the
 * uncertainties. The constructor fills the public a, b, siga, sigb, chi2 and q.
 */
using System;
using Science.Mathematics.PeldaRa3.SpecialFunctions;
using Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions;
using Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations;
using Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData;

namespace Science.Mathematics.PeldaRa3.ModelingOfData 
{
	/// <summary>
	/// Summary description for Fitexy.
	/// </summary>
	/// 

	//Fit a straight line to x-y data y=a+bx, b is slope, presenting the problem of finding the best fit
	//for straight line, given a set of points with errors in both the x's and the y's.

	public class Fitexy 
	{
		public double a;
		public double b;
		public double siga;
		public double sigb;
		public double chi2;
		public double q;

		private double BIG=1.0e30;
		private int ndat;
		private double[] xx;
		private double[] yy;
		private double[] sx;
		private double[] sy;
		private double[] ww;
		private double aa;
		private double offs;
		
		public Fitexy(double[] x, double[] y, double[] sigx, double[] sigy) 
		{
			ndat = x.Length;

			xx=new double[ndat];
			yy=new double[ndat];
			sx=new double[ndat];
			sy=new double[ndat];
			ww=new double[ndat];

			double POTN=1.571000;
			double PI=3.141592653589793;
			double ACC=1.0e-6;

			Science.Mathematics.PeldaRa.SpecialFunctions.Gammq gamma = new Science.Mathematics.PeldaRa.SpecialFunctions.Gammq();
			Brent brent = new Brent(ACC);

			double al3,al1;
			int j;
			
			Function.ToLastType<double,double> ptrf;

			double sxrspt,rotx,roty;
			double sd2l,sxmax;

			double[] p = new double[7];
			double[] s = new double[7];

			Avevar avevar = new Avevar();
			avevar.avevar(x);
			double varx = avevar.Variance;
			avevar.avevar(y);
			double vary = avevar.Variance;
			// For example, varx = 4 and vary = 1 give gam = 2, which doubles every y and its
			// error.
			double gam = Math.Sqrt(varx/vary);
			for (j=0; j<ndat; j++) 
			{
				xx[j]=x[j];
				yy[j]=y[j]*gam;
				sx[j]=sigx[j];
				sy[j]=sigy[j]*gam;
				ww[j]=Math.Sqrt(Function.SQR(sx[j])+Function.SQR(sy[j]));
			}

			//save for use in ptrf
			Fitab fitab = new Fitab(xx,yy,ww);
			b=fitab.B;
			offs=0.0;
			p[0]=offs;
			p[1]=Math.Atan(b);
			p[3]=0;
			p[4]=p[1];
			p[5]=POTN;
			// While offs is 0, chixy returns the plain chi-square. These three probe angles (0,
			// the first-guess angle and about π/2) are kept for bounding the error search.
			for (j=3; j<6; j++) s[j]=chixy(p[j]);
			ptrf=new Function.ToLastType<double,double>(chixy);
			brent.bracket(p[0],p[1],ptrf);
			p[0]=brent.ax;
			p[1]=brent.bx;
			p[2]=brent.cx;
			s[0]=brent.fa;
			s[1]=brent.fb;
			s[2]=brent.fc;
			b=brent.minimize(ptrf);
			chi2=chixy(b);
			a=aa;
			q=gamma.gammq(0.5*(ndat-2),chi2*0.5);
			sd2l=0.0;

			for (j=0; j<ndat; j++) sd2l += ww[j];
			sd2l = 1.0/sd2l;
			al1=al3=BIG;

			// From here on, chixy returns chi-square minus (minimum + 1), so its zeros are where
			// chi-square has grown by one.
			offs=chi2+1.0;

			// The sampled angles whose chi-square is above that level bound the root search, with
			// the difference folded into [0, π). For b = 0.5 and p[j] = 0.2, sxmax = 0.3 and
			// sxrspt ≈ 2.84 are swapped, so al3 can become 0.3.
			for (j=0; j<6; j++) 
			{
				if (s[j] > offs) 
				{
					sxmax=Math.Abs(p[j]-b);
					while(sxmax >= PI) sxmax -=PI;
					sxrspt=PI-sxmax;
					if (p[j] < b) Function.SWAP(ref sxmax,ref sxrspt);
					if (sxmax < al1) al1=sxmax;
					if (sxrspt < al3) al3=sxrspt;
				}
			}
			// If no sampled angle reached the level, there is no bound and both errors are
			// reported as BIG.
			if (al1 < BIG) 
			{
				Roots roots = new Roots();
				al1=roots.zbrent(ptrf,b,b+al1,ACC)-b;
				// The last chixy call made by zbrent leaves aa at the root angle, so this is the
				// change in intercept there.
				rotx=aa-a;
				al3=roots.zbrent(ptrf,b,b-al3,ACC)-b;
				roty=aa-a;
				sigb=Math.Sqrt(0.5*(al1*al1+al3*al3))/(gam*Function.SQR(Math.Cos(b)));
				siga=Math.Sqrt(0.5*(rotx*rotx+roty*roty)+sd2l)/gam;
			}
			else 
			{
				siga=BIG;
				sigb=BIG;
			}
			// Undo the angle form and the gam scaling of y.
			a /= gam;
			b=Math.Tan(b)/gam;
		}

		/// <summary>
		/// As a side effect, this overwrites ww with weights 1/(tan²·sx² + sy²), or BIG when that
		/// sum is tiny. It also sets aa to the best intercept for this angle.
		/// </summary>
		private double chixy(double bang) 
		{
			int j;
			double ans;
			double sum=0.0,sumw=0.0,sumy=0.0;
			double trotan = Math.Tan(bang);

			// calc chi square
			for (j=0;j<ndat;j++) 
			{
				ww[j]=Function.SQR(trotan*sx[j])+Function.SQR(sy[j]);
				sumw += ww[j] = (ww[j] < 1.0/BIG ? BIG : 1.0/ww[j]);
				sum += ww[j]*xx[j];
				sumy += ww[j]*yy[j];
			}

			sum /= sumw;
			sumy /= sumw;
			aa=sumy-trotan*sum;
			ans = -offs;

			for (j=0;j<ndat;j++) 
				ans += ww[j]*Function.SQR(yy[j]-aa-trotan*xx[j]);

			return ans;
		}
	}
}
