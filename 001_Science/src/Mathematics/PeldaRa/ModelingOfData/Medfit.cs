/*
 * Fits y = a + b x by least absolute deviation. It starts from the least-squares slope, brackets a
 * sign change of rofunc by widening steps of 1.6, then bisects until the bracket is narrower than
 * 1% of the least-squares slope error. rofunc reads x, y and the count from fields, and writes the
 * median intercept aa and the deviation sum abdevt for each slope it tries.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.Sorting;

namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	class Medfit
	{
		private int ndatat;
		private double[] xt,yt;
		private double aa,abdevt;
		private double EPS = 1.0e-7;
		private double a,b,abdev;
		public Medfit()
		{
		}
		public double A
		{
			get{ return a; }
		}
		public double B
		{
			get{ return b; }
		}
		public double MeanDeviation
		{
			get { return abdev; }
		}
		public void medfit(double[] x, double[] y, int ndata)
		{
			int i;
			double b1,bb,b2,chisq,del,f,f1,f2,sigb,sx=0.0,sy=0.0,sxy=0.0,sxx=0.0,temp;
			ndatat = ndata;
			xt = x;
			yt = y;
			for (i = 0; i < ndata; i++) 
			{
				sx += x[i];
				sy += y[i];
				sxy += x[i]*y[i];
				sxx += x[i]*x[i];
			}
			del=ndata*sxx-sx*sx;
			aa=(sxx*sy-sx*sxy)/del;
			bb=(ndata*sxy-sx*sy)/del;
			for (chisq=0.0,i=0;i<ndata;i++) 
			{
				temp=y[i]-aa-bb*x[i];
				chisq += temp*temp;
			}
			sigb=Math.Sqrt(chisq/del);
			b1=bb;
			f1=rofunc(b1);
			if (sigb > 0.0) 
			{
				b2=bb+3.0*sigb*Math.Sign(f1);
				f2=rofunc(b2);
				// aa and abdevt here come from the most recent rofunc call.
				if (b2 == b1) 
				{
					a=aa;
					b=bb;
					abdev=abdevt/ndata;
					return;
				}
				while (f1*f2 > 0.0) 
				{
					bb=b2+1.6*(b2-b1);
					b1=b2;
					f1=f2;
					b2=bb;
					f2=rofunc(b2);
				}
				sigb=0.01*sigb;
				while (Math.Abs(b2-b1) > sigb) 
				{
					bb=b1+0.5*(b2-b1);
					if (bb == b1 || bb == b2) break;
					f=rofunc(bb);
					if (f*f1 >= 0.0) 
					{
						f1 = f;
						b1 = bb;
					} 
					else 
					{
						f2 = f;
						b2 = bb;
					}
				}
			}
			a=aa;
			b=bb;
			abdev=abdevt/ndata;
		}
		private double rofunc(double b)
		{
			Select s = new Select();
			int l;
			double sum=0.0,d;
			double[] arr = new double[ndatat];
			for (l=1;l<=ndatat;l++) arr[l-1]=yt[l-1]-b*xt[l-1];
			if (ndatat%2 != 0) 
			{
				aa=s.select((ulong)(ndatat+1 >> 1), (ulong)ndatat, arr);
			} 
			else 
			{
				l=ndatat >> 1;
				aa=0.5*(s.select((ulong)l, (ulong)ndatat, arr)+s.select((ulong)(l+1), (ulong)ndatat, arr));
			}
			abdevt=0.0;
			for (l=0;l<ndatat;l++) 
			{
				d=yt[l]-(b*xt[l]+aa);
				abdevt += Math.Abs(d);
				// Residuals are scaled by |y| when y is nonzero, and those within EPS add nothing
				// to the sign sum of x values.
				if (yt[l] != 0.0) d /= Math.Abs(yt[l]);
				if(Math.Abs(d) > EPS) sum += (d >= 0.0 ? xt[l] : -xt[l]);
			}
			return sum;
		}

	}
}
