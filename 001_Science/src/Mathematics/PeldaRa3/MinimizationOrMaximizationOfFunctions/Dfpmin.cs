/*
 * Minimizes func from the start point p with a quasi-Newton method that keeps an approximate
 * inverse Hessian, starting from the identity. Each iteration runs a line search along xi, moves p
 * in place to the point found, and stops when the step or the scaled gradient is small enough.
 * Otherwise it updates hessin from the change in step and gradient and sets the new direction to
 * -hessin·g. Gradients come from Funcd forward differences. Iteration and MinimumValue give the
 * last iteration count and the last function value. After 200 iterations a message is shown and p
 * holds the last point.
 */
using System;
using Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations;
using Lnsrch = Science.Mathematics.VectorCalculus.Lnsrch;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	public class Dfpmin
	{
		private int iter;
		private double fret;
		
		public Dfpmin()
		{
		}
		
		public int Iteration
		{ get { return iter; } }
		public double MinimumValue
		{ get { return fret; } }
		
		public void dfpmin(double[] p, double gtol, Function.ToLastType<double[], double> func)
		{
			//Given a starting point p[1..n], Broyden-Fletcher-Goldfarb-Shanno variant of DavidonFletcher-Powell minimization is preformed on a function func, using its gradient as calculated
			//numerically by Funcd.
			int ITMAX = 200;
			double EPS=NumericLimits.Epsilon();
			double TOLX=4*EPS;
			double STPMX=100.0;
			Lnsrch lnsrchi=new Lnsrch();
			bool check;
			int i, its, j, n=p.Length;
			double den, fac, fad, fae, fp, stpmax, sum=0.0, sumdg, sumxi, temp, test;
			double[] dg=new double[n], g=new double[n], hdg=new double[n], pnew=new double[n], xi=new double[n];
			double[,] hessin=new double[n,n];
			fp=func(p);
			Funcd funcd = new Funcd(func);
			g=funcd.df(p);
			for(i=0; i<n; i++)
			{
				for(j=0; j<n; j++) hessin[i,j]=0.0;
				hessin[i,i]=1.0;
				xi[i]=-g[i];
				sum += p[i]*p[i];
			}
			// For p=(3,4) and n=2 this gives 100*max(5,2)=500, which caps how far a line search
			// may go.
			stpmax=STPMX*Math.Max(Math.Sqrt(sum), (double)n);
			for(its=1; its<=ITMAX; its++)
			{
				iter=its;
				// Line search.
				lnsrchi.lnsrch(p, fp, g, xi, stpmax, func);
				pnew=lnsrchi.X;
				fret=lnsrchi.F;
				check=lnsrchi.Check;
				fp=fret;
				
				// Update line direction, and current point.
				for(i=0; i<n; i++)
				{
					xi[i]=pnew[i]-p[i];
					p[i]=pnew[i];
				}
				test=0.0;
				
				//Test for convergence of line search.
				for(i=0; i<n; i++)
				{
					// The step is measured relative to |p|, with 1 as the floor, so components
					// near zero are measured in absolute terms.
					temp=Math.Abs(xi[i])/Math.Max(Math.Abs(p[i]), 1.0);
					if(temp>test) test=temp;
				}
				if(test<TOLX)
					return;
				// Saves the old gradient so that dg can become the change in gradient once g is
				// recomputed.
				for(i=0; i<n; i++) dg[i]=g[i];
				
				g=funcd.df(p);
				
				// Test for convergence on zero gradient.
				test=0.0;
				den=Math.Max(fret, 1.0);
				for(i=0; i<n; i++)
				{
					// The gradient is scaled by |p| and by max(fret,1), which makes the test
					// independent of the scale of the function.
					temp=Math.Abs(g[i])*Math.Max(Math.Abs(p[i]), 1.0)/den;
					if(temp>test) test=temp;
				}
				if(test<gtol)
					return;
				for(i=0; i<n; i++) dg[i]=g[i]-dg[i];
				for(i=0; i<n; i++)
				{
					hdg[i]=0.0;
					for(j=0; j<n; j++) hdg[i]+=hessin[i,j]*dg[j];
				}
				fac=fae=sumdg=sumxi=0.0;
				for(i=0; i<n; i++)
				{
					fac+=dg[i]*xi[i];
					fae+=dg[i]*hdg[i];
					sumdg+=dg[i]*dg[i];
					sumxi+=xi[i]*xi[i];
				}
				// Skipping when the step and the gradient change are nearly orthogonal, or point
				// opposite ways, avoids dividing by a tiny or negative fac.
				if(fac>Math.Sqrt(EPS*sumdg*sumxi)) // Skip update if fac not sufficiently positive
				{
					fac=1.0/fac;
					fad=1.0/fae;
					// dg is reused here to hold the extra vector of the update term.
					for(i=0; i<n; i++) dg[i]=fac*xi[i]-fad*hdg[i];
					for(i=0; i<n; i++)
					{
						for(j=i; j<n; j++)
						{
							hessin[i,j]+=fac*xi[i]*xi[j]-fad*hdg[i]*hdg[j]+fae*dg[i]*dg[j];
							// Only the upper triangle is computed, and it is mirrored so hessin
							// stays symmetric.
							hessin[j,i]=hessin[i,j];
						}
					}
				}
				for(i=0; i<n; i++)
				{
					xi[i]=0.0;
					for(j=0; j<n; j++) xi[i]-=hessin[i,j]*g[j];
				}	
			}
			try 
			{
			throw new Exception();
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show("too many iterations in dfpmin", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}
	}
}
