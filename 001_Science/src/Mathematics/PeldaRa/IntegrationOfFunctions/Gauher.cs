/*
 * Fills x and w with the n nodes and weights of Gauss-Hermite quadrature. Only the (n+1)/2 largest
 * roots of the Hermite polynomial are found, by Newton steps from guesses extrapolated from
 * earlier roots. Each root is mirrored to the negative side with the same weight.
 */
using System;
using System.Windows;
using Forms = System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.IntegrationOfFunctions
{
	/// <summary>
	///		Gauher の概要の説明です。
	/// </summary>
	class Gauher
	{
		double EPS=3e-14;//use for iteration halt condition
		double PIM4=0.7511255444649425;//1/pi^(1/4)
		int MAXIT=10;

		public Gauher()
		{
		}

		public void gauher(double[] x, double[] w,int n)
		{
			int i,its,j,m;
			 /*
			  * 
			  * MAXIT max number of iterations
			  * EPS relative precision
			  * PIM4 = 1/pi^(1/4)
			  */
			double p1,p2,p3,pp=0,z=0,z1=0;
			// For odd n, e.g. n=5, m=3 and the last pass writes the middle root into x[2] twice,
			// leaving -z there.
			m=(n+1)/2;
			for (i=0; i<m; i++)
			{
				if (i == 0)
				{
					z=Math.Sqrt((double)(2*n+1))-1.85575*Math.Pow((double)(2*n+1),-0.16667);
				}
				else if (i == 1)
				{
					z -= 1.14*Math.Pow((double)n,0.426)/z;
				}
				else if (i == 2)
				{
					z=1.86*z-0.86*x[0];
				}
				else if (i == 3)
				{
					z=1.91*z-0.91*x[1];
				}
				else
				{
					z=2.0*z-x[i-2];
				}
				for (its=0; its<MAXIT; its++)
				{
					p1=PIM4;
					p2=0.0;
					for (j=0; j<n; j++)
					{
						p3=p2;
						p2=p1;
						p1=z*Math.Sqrt(2.0/(j+1.0))*p2-Math.Sqrt(j/(j+1.0))*p3;
					}
					// p2 holds the degree n-1 polynomial, which gives the derivative the Newton
					// step needs.
					pp=Math.Sqrt(2.0*n)*p2;
					z1=z;
					z=z1-p1/pp;
					if (Math.Abs(z-z1) <= EPS) break;
				}
				// True only when all MAXIT steps ran without meeting EPS; the last z is still
				// stored.
				if (its > MAXIT-1)
				{
					try{throw new Exception();}
					catch(Exception){
						Forms.MessageBox.Show("too many iterations in gauher","Invalid method",Forms.MessageBoxButtons.OK,Forms.MessageBoxIcon.Error);
					}
				}
				x[i]=z;
				x[n-i-1] = -z;
				w[i]=2.0/(pp*pp);
				w[n-i-1]=w[i];
			}
		}
	}
}
