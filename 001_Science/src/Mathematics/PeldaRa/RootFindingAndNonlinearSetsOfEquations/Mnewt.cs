/*
 * Runs up to ntrial Newton steps on n nonlinear equations. usrfun fills fvec and the Jacobian fjac
 * at x, Ludcmp and Lubksb solve fjac·p = −fvec, and x moves by p in place. It stops when the sum
 * of |fvec| is at most tolf, checked before moving, or when the sum of |p| is at most tolx,
 * checked after.
 */
using System;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	class Mnewt
	{
		public Mnewt() { }
		public void mnewt(NewtonFunctions usrfun, int ntrial, double[] x, int n, double tolx, double tolf)
		{
			SolutionOfLinearAlgebraicEquations.Lubksb l=new SolutionOfLinearAlgebraicEquations.Lubksb();
			SolutionOfLinearAlgebraicEquations.Ludcmp m=new SolutionOfLinearAlgebraicEquations.Ludcmp();
			int k,i; 
			double errx,errf,d; 

			double[] p = new double[n];
			double[] fvec = new double[n];
			double[,] fjac = new double[n,n];
			for (k=1;k<=ntrial;k++) {
				usrfun(x,n,fvec,fjac);  
				errf=0.0; 
				for (i=0;i<n;i++) errf += Math.Abs(fvec[i]);
				if (errf <= tolf) return;
				for (i=0;i<n;i++) p[i] = -fvec[i];
				m.ludcmp(fjac);
				l.lubksb(fjac,m.RowPermutation,p);
				errx=0.0; 
				for (i=0;i<n;i++) { 
					errx += Math.Abs(p[i]); 
					x[i] += p[i]; 
				}

				if (errx <= tolx) return;
			}
		}

		public delegate void NewtonFunctions(double[] x,int n,double[] fvec,double[,] fjac);
	}
}
