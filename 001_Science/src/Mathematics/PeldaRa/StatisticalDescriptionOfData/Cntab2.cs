/*
 * Computes entropy measures of an ni×nj contingency table nn in nats. It finds the row totals
 * (sumj) and column totals (sumi) and their entropies hx and hy, the joint entropy h, and the
 * conditional entropies h−hx and h−hy. From these it derives the uncertainty coefficients. For a
 * 2×2 table of ones, h = ln 4 and hx = hy = ln 2, so every coefficient is 0.
 */
using System;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	class Cntab2
	{
		private	double h;
		private	double hx;
		private double hy;
		private double hygx;
		private double hxgy;
		private double uygx;
		private double uxgy;
		private double uxy;

		public Cntab2()
		{
		}

		public double H
		{
			get	{return h;}
		}

		public double Hx
		{
			get	{return hx;}
		}

		public double Hy
		{
			get	{return hy;}
		}

		public double Hygx
		{
			get	{return hygx;}
		}

		public double Hxgy
		{
			get	{return hxgy;}
		}

		public double Uygx
		{
			get	{return uygx;}
		}

		public double Uxgy
		{
			get	{return uxgy;}
		}

		public double Uxy
		{
			get	{return uxy;}
		}

		/// <summary>
		/// Added to the denominators so that a zero entropy does not cause division by zero.
		/// </summary>
		private double TINY=1.0e-30;

		public void cntab2(int[,] nn, int ni, int nj)
		{
			int	i,j;
			double nnj,nni,sum=0.0,p;
			double[] sumj=new double[ni];
			double[] sumi=new double[nj];

			for (i=0;i<ni;i++)
			{
				sumj[i]=0.0;
				for (j=0;j<nj;j++)
				{
					sumj[i] += nn[i,j];
					sum		+= nn[i,j];
				}
			}
			for (j=0;j<nj;j++)
			{
				sumi[j]=0.0;
				for (i=0;i<ni;i++) sumi[j] += nn[i,j];
			}
			hx=0.0;
			// Empty rows, columns and cells are skipped, which counts 0·ln 0 as 0.
			for (i=0;i<ni;i++) if (sumj[i] != 0.0)
			{
				p=sumj[i]/sum;
				hx -= p*System.Math.Log(p);
			}
			hy=0.0;
			for (j=0;j<nj;j++) if (sumi[j] != 0.0)
			{
				p=sumi[j]/sum;
				hy -= p*System.Math.Log(p);
			}
			h=0.0;
			for (i=0;i<ni;i++) for (j=0;j<nj;j++) if (nn[i,j] != 0)
			{
				p=nn[i,j]/sum;
				h -= p*System.Math.Log(p);
			}
			hygx=h-hx;
			hxgy=h-hy;
			uygx=(hy-hygx)/(hy+TINY);
			uxgy=(hx-hxgy)/(hx+TINY);
			// The symmetric coefficient is 2(hx + hy − h)/(hx + hy), the shared information
			// relative to the mean entropy.
			uxy=2.0*(hx+hy-h)/(hx+hy+TINY);
		}
	}
}
