/*
 * Estimates an integral over a box by adaptive Monte Carlo. Each axis has a grid of nd bins whose
 * boundaries xi are reshaped between iterations toward where the integrand is large, and samples
 * are also stratified over ng^ndim equal hypercubes. All state lives in fields, so init decides
 * what a call keeps: 0 or less starts a new grid, 1 or less clears the accumulated sums, 2 or less
 * recomputes the layout, and higher values reuse everything. regn holds the lower bounds followed
 * by the upper bounds.
 */
using System;
using System.Windows.Forms;

using Function=Science.Mathematics.Function;
using Ran2 = Science.Mathematics.PeldaRa.RandomNumbers.Ran2;


namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	internal class Vegas
	{
		private int i, it, j, k, mds, nd, ndo, ng, npg;
		private double ALPH=1.5;
		private int NDMX=50;
		private int MXDIM=10;
		private int[] ia;
		private int[] kg;
		private double calls, dv2g, dxg, f, f2, f2b, fb, rc, ti, tsi, wgt, xjac, xn, xnd, xo;
		private double[,] d;
		private double[,] di;
		private double[,] xi;
		private double[] dt;
		private double[] dx;
		private double[] r;
		private double[] x;
		private double[] xin;
		private double schi, si, swgt, tgral, sd, chi2a;
		private double TINY=1.0e-30;
		private long idum=-11;
		private string result;

		public Vegas()
		{
			ia=new int[MXDIM];
			kg=new int[MXDIM];
			d=new double[NDMX, MXDIM];
			di=new double[NDMX, MXDIM];
			dt=new double[MXDIM];
			dx=new double[MXDIM];
			r=new double[NDMX];
			x=new double[MXDIM];
			xi=new double[MXDIM, NDMX];
			xin=new double[NDMX];
		}

		public long Dummy
		{
			set{idum=value;}
		}

		
		public double BestEstimation
		{
			get{return tgral;}
		}

		public double StandardDeviation
		{
			get{return sd;}
		}
		public double ChiSquare
		{
			get{return chi2a;}
		}
		public string Result
		{
			get{return result;}
		}


		public void vegas(double[] regn,int ndim,Function.DoubleAToDouble fxn,int init,ulong ncall,int itmx,int nprn)
		{
			// idum is passed by value, so the field keeps its value across calls unless Dummy sets
			// a new one.
			Ran2 ran2=new Ran2(idum);
			Rebin rebin=new Rebin();

			if(init<=0)
			{
				mds=ndo=1;
				for (j=0; j<ndim; j++) xi[j,0]=1.0;
			}

			if(init<=1) {schi=si=swgt=0.0;}

			if(init<=2)
			{
				nd=NDMX;
				ng=1;
				if(mds!=0)
				{
					// Strata per axis are about (ncall/2)^(1/ndim). For ncall 10000 and ndim 2, ng
					// is 70, which is at least NDMX/2, so mds becomes −1, npg 2, nd 35 and ng 70.
					// That gives 4900 cubes with 2 calls each, so calls is 9800.
					ng=(int)(Math.Pow(ncall/2.0+0.25,1.0/ndim));
					mds=1;
					if((2*ng-NDMX)>=0)
					{
						mds= -1;
						npg=ng/NDMX+1;
						nd=ng/npg;
						ng=npg*nd;
					}
				}
				for(k=1,i=0;i<ndim;i++) k*=ng;
				npg=Math.Max((int)ncall/k,2);
				calls=npg*k;
				dxg=1.0/ng;
				for(dv2g=1,i=0;i<ndim;i++) dv2g*=dxg;
				dv2g=System.Math.Pow((calls*dv2g),2)/npg/npg/(npg-1.0);
				xnd=nd;
				dxg*=xnd;
				xjac=1.0/calls;
				for(j=0;j<ndim;j++)
				{
					dx[j]=regn[j+ndim]-regn[j];
					xjac*=dx[j];
				}
				if(nd!=ndo)
				{
					for(i=0;i<nd;i++) r[i]=1.0;
					for(j=0;j<ndim;j++) rebin.rebin(ndo/xnd,nd,r,xin,xi,j);
					ndo=nd;
				}
				if(nprn>= 0)
				{
					result=result+"Input parameters for vegas:ndim="+Convert.ToString(ndim)+" ncall="+Convert.ToString(calls)+"\r\n";
					result=result+"   it="+Convert.ToString(it)+" itmx="+Convert.ToString(itmx)+"\r\n";
					result=result+"   nprn="+Convert.ToString(nprn)+" ALPH="+Convert.ToString(ALPH)+"\r\n";
					result=result+"   mds="+Convert.ToString(mds)+" nd="+Convert.ToString(nd)+"\r\n";
					for(j=0;j<ndim;j++) 
						result=result+"   xl["+Convert.ToString(j)+"]="+Convert.ToString(regn[j])+"   xu["+Convert.ToString(j)+"]="+Convert.ToString(regn[j+ndim])+"\r\n";

				}
			}

			for(it=1;it<=itmx;it++)
			{
				ti=tsi=0.0;
				for(j=0;j<ndim;j++)
				{
					kg[j]=1;
					for(i=0;i<nd;i++) d[i,j]=di[i,j]=0.0;
				}
				while(true)
				{
					for(fb=f2b=0.0,k=0;k<npg;k++)
					{
						wgt=xjac;
						for(j=0;j<ndim;j++)
						{
							// kg picks the hypercube, and a uniform point inside it becomes the
							// grid coordinate xn. Its integer part is the bin ia, its fraction
							// interpolates between that bin's boundaries, and wgt gathers the
							// Jacobian xo·nd for each axis.
							xn=(kg[j]-ran2.ran2())*dxg+1.0;
							ia[j]=Math.Max(Math.Min((int)xn,NDMX),1);
							if(ia[j]>1)
							{
								xo=xi[j,ia[j]-1]-xi[j,ia[j]-2];
								rc=xi[j,ia[j]-2]+(xn-ia[j])*xo;
							}
							else
							{
								xo=xi[j,ia[j]-1];
								rc=(xn-ia[j])*xo;
							}
							x[j]=regn[j]+rc*dx[j];
							wgt*=xo*xnd;
						}
						f=wgt*fxn.Invoke(x);
						f2=f*f;
						fb+=f;
						f2b+=f2;
						for(j=0;j<ndim;j++)
						{
							di[ia[j]-1,j]+=f;
							if(mds>=0) d[ia[j]-1,j]+=f2;
						}
					}
					// These lines turn the cube's sums into npg·Σf² − (Σf)², a variance estimate
					// clamped from below at TINY.
					f2b=Math.Sqrt(f2b*npg);
					f2b=(f2b-fb)*(f2b+fb);
					if(f2b<=0.0) f2b=TINY;
					ti+=fb;
					tsi+=f2b;
					if(mds<0)
					{
						for(j=0;j<ndim;j++)
							d[ia[j]-1,j]+=f2b;
					}
					// kg advances like an odometer whose digits run from 1 to ng, and j falls
					// below 0 only after the last cube.
					for(j=ndim-1;j>=0;j--)
					{
						kg[j]%=ng;
						if(++kg[j]!=1) break;
					}
					if(j<0) break;
				}


				tsi*=dv2g;
				wgt=1.0/tsi;
				si+=wgt*ti;
				schi+=wgt*ti*ti;
				swgt+=wgt;
				tgral=si/swgt;
				// Iterations are averaged with weight 1/variance. At it = 1 the divisor is 0.0001,
				// and the numerator is zero up to rounding.
				chi2a=(schi-si*tgral)/(it-0.9999);
				if(chi2a<0.0) chi2a=0.0;
				sd=Math.Sqrt(1.0/swgt);
				tsi=Math.Sqrt(tsi);
				if(nprn>= 0)
				{
					result=result+" iteration no. "+Convert.ToString(it)+": integral ="+Convert.ToString(ti)+"   +/-  "+Convert.ToString(tsi)+"\r\n";
					result=result+" all iterations: integral="+Convert.ToString(tgral)+"+/-"+Convert.ToString(sd)+"  chi**2/IT n = "+Convert.ToString(chi2a)+"\r\n";
					if(nprn!=0)
					{
						for(j=0;j<ndim;j++)
						{
							result=result+" DATA FOR axis " + Convert.ToString(j+1) +"\r\n";
							result=result+"     X         delta i        X         delta i        X         delta i   \r\n";
							for(i=nprn/2;i+2<nd;i+=nprn+2)
								result=result+" "+Convert.ToString(xi[j,i])+" "+Convert.ToString(di[i,j])+" "+	
									Convert.ToString(xi[j,i+1])+" "+Convert.ToString(di[i+1,j])+" "+
									Convert.ToString(xi[j,i+2])+" "+Convert.ToString(di[i+2,j])+"\r\n";
						}
					}
				}

				// The bin scores in d are smoothed with their neighbours, averaging three values
				// inside and two at each end, and dt sums them per axis.
				for(j=0;j<ndim;j++)
				{
					xo=d[0,j];
					xn=d[1,j];
					d[0,j]=(xo+xn)/2.0;
					dt[j]=d[0,j];
					for(i=1;i<nd-1;i++)
					{
						rc=xo+xn;
						xo=xn;
						xn=d[i+1,j];
						d[i,j]=(rc+xn)/3.0;
						dt[j]+=d[i,j];
					}
					d[nd-1,j]=(xo+xn)/2.0;
					dt[j]+=d[nd-1,j];
				}
				for(j=0;j<ndim;j++)
				{
					rc=0;
					for(i=0;i<nd;i++)
					{
						if(d[i,j]<TINY) d[i,j]=TINY;
						// Each bin gets the weight ((1 − d/dt)/ln(dt/d))^ALPH, with d floored at
						// TINY to keep the logarithm finite. rebin receives the mean weight rc/xnd
						// per new bin.
						r[i]=Math.Pow((1.0-d[i,j]/dt[j])/(Math.Log(dt[j])-Math.Log(d[i,j])),ALPH);
						rc+=r[i];
					}
					rebin.rebin(rc/xnd,nd,r,xin,xi,j);
				}
			}
		}
	}
}
