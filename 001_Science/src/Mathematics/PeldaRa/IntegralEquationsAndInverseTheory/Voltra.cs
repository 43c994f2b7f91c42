/*
 * Steps a system of m coupled integral equations forward on an evenly spaced grid of n times from
 * t0 with step h, using the trapezoidal rule. Each step sums the already known values, builds an m
 * by m system for the new point and solves it with Ludcmp and Lubksb, storing the times in T and
 * the values in F[i,k].
 */
using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory
{
	/// <summary>
	/// Summary description for Voltra.cs.
	/// </summary>
	internal class Voltra
	{// Peldara in C, Page 799; solution of volterra equation.
		public Voltra()
		{
		}

		private double[] t;
		public double[] T
		{
			get { return t; }
		}

		private double[,] f; 
		public double[,] F
		{
			get { return f; }
		}

        public void voltra(int n, int m, double t0, double h, Function.IntDoubleToDouble g, Function.IntIntDoubleDoubleToDouble ak)
		{
			Lubksb lubksb=new Lubksb();
			Ludcmp ludcmp=new Ludcmp();

			int i,j,k;
			double sum;
            t = new double[n];
            f = new double[m,n];
			double[,] aa=new double[m,m];
			double[] res=new double[m];

			t[0]=t0;
			for (i=0;i<m;i++) 
				f[i,0]=g(i,t[0]);
			for (k=1;k<n;k++) 
			{
				t[k]=t[k-1]+h;
				for (i=0;i<m;i++) 
				{
					sum=g(i,t[k]);
					for (j=0;j<m;j++) 
					{
						// The first point gets half weight and the earlier interior points full
						// weight; the new point's half weight moves into the matrix aa.
						sum += 0.5*h*ak(i,j,t[k],t[0])*f[j,0];
						for (int kk=1;kk<k;kk++)
							sum += h*ak(i,j,t[k],t[kk])*f[j,kk];
						if (i == j) 
							aa[i,j]=1.0;
						else 
							aa[i,j]=0.0;
						aa[i,j] -= 0.5*h*ak(i,j,t[k],t[k]);
					}
					res[i]=sum;
				}
				ludcmp.ludcmp(aa);
				lubksb.lubksb(aa,ludcmp.RowPermutation,res);
				for (i=0;i<m;i++) 
                    f[i,k]=res[i];	
			}
		}
	}
}
