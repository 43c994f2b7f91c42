/*
 * Estimates integrals of a vector of functions by uniform sampling in the box from xlo to xhi.
 * Points can be mapped through xmap and kept only where inregion holds. step adds sums and squared
 * sums and may be called repeatedly. calcanswers then gives volume times mean, and volume times
 * standard error.
 */
using System;

namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
	public class MCintegrate
	{
		private int ndim, nfun, n;
		public double[] ff, fferr; 
		private double[] xlo, xhi, x, xx, fn, sf, sferr;
		private double vol;
		private Function.ToLastType<double[], double[]> funcsp, xmapp;
		private Function.ToLastType<double[], bool> inregionp;
		private Ran ran;
		
		public MCintegrate(double[] xlow, double[] xhigh, Function.ToLastType<double[], double[]> funcs, Function.ToLastType<double[], bool> inregion, Function.ToLastType<double[], double[]> xmap, ulong ranseed)
		{
			ndim=xlow.Length;
			n=0;
			xlo=xlow;
			xhi=xhigh;
			x=new double[ndim];
			xx=new double[ndim];
			funcsp=funcs;
			inregionp=inregion;
			xmapp=xmap;
			vol=1.0;
			ran = new Ran(ranseed);
			
			// funcs is called once here so that its result length sizes every per-function array.
			if(xmapp!=null) nfun=funcs(xmapp(xlo)).Length;
			else nfun=funcs(xlo).Length;
			
			ff=new double[nfun];
			fferr=new double[nfun];
			fn=new double[nfun];
			sf=new double[nfun];
			sferr=new double[nfun];
			
			for(int j=0; j<ndim; j++) vol *= Math.Abs(xhi[j]-xlo[j]);
		}
		
		public void step(int nstep)
		{
			int j;
			for(int i=0; i<nstep; i++)
			{
				for(j=0; j<ndim; j++)
				{
					x[j]=xlo[j]+(xhi[j]-xlo[j])*ran.doub();
				}
				if(xmapp!=null) xx=xmapp.Invoke(x);
				else xx=x;
				// Rejected points still count in n and add zero, so the region's shape is measured
				// against the whole box.
				if(inregionp.Invoke(xx))
				{
					fn=funcsp(xx);
					for(j=0; j<nfun; j++)
					{
						sf[j]+=fn[j];
						sferr[j]+=fn[j]*fn[j];
					}
				}
			}
			n+=nstep;
		}
		
		public void calcanswers()
		{
			for(int j=0; j<nfun; j++)
			{
				ff[j]=vol*sf[j]/n;
				// Computes sqrt((mean of squares minus squared mean)/n), scaled by the volume.
				fferr[j]=vol*Math.Sqrt((sferr[j]/n-(sf[j]/n)*(sf[j]/n))/n);
			}
		}
	}
}
