/*
 * Solves n nonlinear equations F(x) = 0 by a globally convergent Newton method and updates x in
 * place. Each iteration builds a finite-difference Jacobian J with Fdjac and forms g = Jᵀ·F. It
 * solves J p = −F by LU to get the Newton step. Lnsrch then moves along p, limited to stpmax,
 * judged by the scalar Fmin value. The work arrays are sized by the constructor's n, which must
 * equal x.Length.
 */
using System;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	using System.Windows.Forms;
	using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

	class Newt
	{
		private	bool	check;
		
		public bool	Check
		{
			get	{return check;}
		}

		private int MAXITS=200;
		private double TOLF=1.0e-4;
		private double TOLMIN=1.0e-6;
		private double TOLX=1.0e-7;
		private double	STPMX=100.0;
		private double[,] fjac;
		private	double[]   g;
		private	double[]   p;
		private	double[]   xold;
		private	double[]   fvec;

		public Newt(int n)
		{
			fjac				=	new double[n,n];
			g					=	new double[n];		
			p					=	new double[n];
			xold				=	new double[n];
			fvec				=	new double[n];
		}

		public void newt(double[] x, Function.DoubleAToDoubleA vecfunc)
		{
			int n=x.Length;
			fvec				=	vecfunc(x);
			Fdjac					obj1=new Fdjac(n);
			Fmin					obj2=new Fmin(vecfunc);
			Lnsrch					obj3=new Lnsrch(n);

			Lubksb					obj4=new Lubksb();
			Ludcmp					obj5=new Ludcmp();

			int i,its,j;
			double	den,f,fold;
			double	max=0.0;
			double	stpmax,sum,temp;

			f=obj2.fmin(x);
			for (i=0;i<n;i++)	if (System.Math.Abs(fvec[i]) > max) max=System.Math.Abs(fvec[i]);
			// If the starting residual is already below 0.01·TOLF, the method returns with x
			// untouched and Check unchanged.
			if (max < 0.01*TOLF) return;
			sum=0.0;
			for (i=0;i<n;i++) sum += x[i]*x[i];
			// The step limit scales with the size of x, e.g. x = (3,4), n = 2: |x| = 5, so stpmax
			// = 100·5 = 500.
			stpmax=STPMX*System.Math.Max(System.Math.Sqrt(sum),n);

			for (its=0;its<MAXITS;its++) 
			{
				fvec				=	vecfunc(x);
				obj1.fdjac(x,fvec,vecfunc);
				for (j=0;j<n;j++)
				{
					for (i=0;i<n;i++) fjac[j,i] =	obj1.Jacobian[j,i];
				}
				for (i=0;i<n;i++)		
				{
					sum					=	0.0;
					for (j=0;j<n;j++) sum	+= fjac[j,i]*fvec[j];
					// g[i] is column i of J dotted with F, i.e. g = Jᵀ·F.
					g[i]				=	sum;
				}
				for (i=0;i<n;i++) xold[i]	=	x[i];
				fold			=	f;
				// Lubksb overwrites p with the step, and ludcmp has already overwritten fjac with
				// its factors.
				for (i=0;i<n;i++)	p[i]	= -fvec[i];
				obj5.ludcmp(fjac);
				obj4.lubksb(fjac,obj5.RowPermutation,p);
				Function.DoubleAToDouble	DD	=	new Function.DoubleAToDouble(obj2.fmin);
				obj3.lnsrch(xold,fold,g,p,stpmax,DD);
				check				=	obj3.Check;
				for (i=0;i<n;i++) x[i]	=	obj3.X[i];
				f					=	obj3.F;

				max				=	0.0;
				for (i=0;i<n;i++) if (System.Math.Abs(fvec[i]) > max) max=System.Math.Abs(fvec[i]);
				// Convergence on function values clears Check.
				if (max < TOLF)
				{
					check				=	false;
					return;
				}
				if (check)
				{
					max					=	0.0;
					// When the line search reports a problem, a scaled gradient test decides the
					// result. The denominator is max(f, n/2), and Check stays true only if the
					// largest scaled gradient is below TOLMIN.
					den					=	System.Math.Max(f,0.5*n);
					for (i=0;i<n;i++)
					{
						temp			=	System.Math.Abs(g[i])*System.Math.Max(System.Math.Abs(x[i]),1.0)/den;
						if (temp > max) max=temp;
					}	
					check				=	(max < TOLMIN ? true : false);
					return;
				}
				max						=	0.0; 
				for (i=0;i<n;i++) 
				{
					// Stops when the largest relative change in x, measured against max(|x|,1),
					// falls below TOLX.
					temp				=	System.Math.Abs(x[i]-xold[i])/System.Math.Max(System.Math.Abs(x[i]),1.0);
					if (temp > max) max	=	temp;
				}
				if (max < TOLX) return; 
			}
			try
			{
				throw new Exception();
			}
			catch(Exception e)
			{
				// After MAXITS (200) iterations, Check is set to true and an error box is shown.
				check = true;
				MessageBox.Show("MAXITS exceeded in newt",
					"Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
