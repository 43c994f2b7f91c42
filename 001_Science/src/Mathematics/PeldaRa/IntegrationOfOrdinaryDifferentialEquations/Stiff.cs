/*
 * Takes one adaptive Rosenbrock-type step for a stiff system from xinitial. Each try forms 1/(GAM
 * h) times the identity minus the Jacobian and LU-factors it once with Ludcmp. It then solves for
 * four stages g1 to g4 with Lubksb, calling derivs twice. y receives the new solution and yerr an
 * embedded error estimate. A passing try returns with Hdid, Hnext and X set; otherwise h shrinks
 * and the step is retried, up to MAXTRY times.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations
{
	class Stiff
	{

        /// <summary>
        /// ERRCON is (GROW/SAFETY)^(1/PGROW) = (1.5/0.9)^-4 ≈ 0.1296. Below it the growth formula
        /// would exceed GROW, so GROW*h is used instead.
        /// </summary>
        private double SAFETY=0.9, GROW=1.5,PGROW=-0.25,SHRNK=0.5,
			PSHRNK=(-1.0/3.0), ERRCON=0.1296;
		private int MAXTRY=40;
		
		/// <summary>
		/// The A terms place the stage y values and the C terms combine earlier stages. B and E
		/// weight the stages into y and yerr, C1X to C4X multiply h*dfdx, and A2X and A3X place the
		/// stage x values.
		/// </summary>
		private double GAM=0.5, A21=2.0, A31=1.92, A32=0.24, C21 = -8.0,
       		C31=14.88, C32=2.40, C41=-0.896, C42=-0.432, C43=-0.4, 
			B1=19.0/9.0, B2=0.5, B3=25.0/108.0, B4=125.0/108.0,
	      E1=17.0/54.0, E2=7.0/36.0, E3=0.0, E4=125.0/108.0,
	      C1X=0.5, C2X=-3.0/2.0, C3X=242.0/100.0, C4X=29.0/250.0, A2X=1.0,
	      A3X=0.6;

        private double hdid;
        public double Hdid
        {
            get { return hdid; }
        }
        private double hnext;
        public double Hnext
        {
            get { return hnext; }
        }

        private double x;
        public double X
        {
            get { return x; }
        }
		
        public Stiff(){}
		public void stiff(double[] y,double[] dydx,int n, double xinitial, double htry, double eps,
					double[] yscal, Function.DoubleDoubleAToDoubleA derivs, 
					Function.DoubleDoubleAToDoubleA deledfdx, Function.DoubleDoubleAToDoubleM jacobn)
		{

			SolutionOfLinearAlgebraicEquations.Lubksb l=new SolutionOfLinearAlgebraicEquations.Lubksb();
			SolutionOfLinearAlgebraicEquations.Ludcmp lw=new SolutionOfLinearAlgebraicEquations.Ludcmp();
			int i,iter,j; 
			int[] indx= new int[n];
			double d,errmax,h,xsave; 

			double[,] a= new double[n,n];
			double[,] dfdy= new double[n,n];
			double[] dfdx=new double[n];
			double[] dysav=new double[n];
			double[] ysav=new double[n];
			double[] g1=new double[n];
			double[] g2=new double[n];
			double[] g3=new double[n];
			double[] g4=new double[n];
			double[] yerr=new double[n];

			xsave=xinitial;
			for (i=0;i<n;i++) {
				ysav[i]=y[i];
				dysav[i]=dydx[i];
			}

			// Both derivative functions are called once per step. Only the LU factorisation is
			// redone on each try, since only the diagonal depends on h.
			dfdx = deledfdx.Invoke(xsave, ysav);
			dfdy = jacobn.Invoke(xsave, ysav);
			h=htry;
			for (iter=1;iter<=MAXTRY;iter++) {
				for (i=0;i<n;i++) {
					for (j=0;j<n;j++) a[i,j] = -dfdy[i,j];
					a[i,i] += 1.0/(GAM*h); 
				}

				lw.ludcmp(a);
				indx = lw.RowPermutation;
				d = lw.Sign;
				for (i=0;i<n;i++) g1[i]=dysav[i]+h*C1X*dfdx[i]; 
				
				l.lubksb(a,indx,g1);
				for (i=0;i<n;i++) y[i]=ysav[i]+A21*g1[i];
				x=xsave+A2X*h;
				dydx=derivs.Invoke(x, y);	
				for (i=0;i<n;i++) g2[i]=dydx[i]+h*C2X*dfdx[i]+C21*g1[i]/h; 
				
				l.lubksb(a,indx,g2);
				for (i=0;i<n;i++) y[i]=ysav[i]+A31*g1[i]+A32*g2[i];
				x=xsave+A3X*h;
				dydx=derivs.Invoke(x, y);
				for (i=0;i<n;i++) g3[i]=dydx[i]+h*C3X*dfdx[i]
					+(C31*g1[i]+C32*g2[i])/h;
				l.lubksb(a,indx,g3);
				for (i=0;i<n;i++) g4[i]=dydx[i]+h*C4X*dfdx[i]
					+(C41*g1[i]+C42*g2[i]+C43*g3[i])/h;
				l.lubksb(a,indx,g4);
				for (i=0;i<n;i++) {
					y[i]=ysav[i]+B1*g1[i]+B2*g2[i]+B3*g3[i]+B4*g4[i];
					yerr[i]=E1*g1[i]+E2*g2[i]+E3*g3[i]+E4*g4[i]; 
				}

				x=xsave+h;
				// When h has become negligible the message is shown and the step ends with the
				// exception.
				if (x == xsave) {
					try
                    {
                        throw new Exception(); 
                    }
                    catch (Exception)
                    {

                        MessageBox.Show("stepsize not significant in stiff", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
                        throw;
                   };
				}

					errmax=0.0;
				for (i=0;i<n;i++) errmax=Math.Max(errmax,Math.Abs(yerr[i]/yscal[i])); 
					errmax /= eps; 
				// With eps=1e-4 and a largest |yerr/yscal| of 5e-5, errmax is 0.5, so the try is
				// accepted with hnext = 0.9*h*0.5^-0.25 ≈ 1.07h.
				if (errmax <= 1.0) {
					hdid=h; 
					hnext=( errmax > ERRCON ? SAFETY*h*Math.Pow(errmax,PGROW) : GROW*h);
					return; 
				} else {
					// errmax 2 gives hnext ≈ 0.71h. The next line limits each shrink to at most
					// half, for either sign of h.
					hnext=SAFETY*h*Math.Pow(errmax,PSHRNK); 
					h=(h >= 0.0 ? Math.Max(hnext,SHRNK*h) : Math.Min(hnext,SHRNK*h)); 
				}
			}

				// This catch does not rethrow, so after the message the call returns with y
				// holding the last rejected try.
				try
                    {
                        throw new Exception(); 
                    }
                    catch (Exception)
                    {

                        MessageBox.Show("exceeded MAXTRY in stiff", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
                   };
		}

	}
}
