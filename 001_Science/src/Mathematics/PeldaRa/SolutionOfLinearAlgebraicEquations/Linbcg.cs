/*
 * Solves A x = b iteratively by the biconjugate gradient method, starting from the guess in x and
 * updating it in place. The matrix enters only through Atimes products and Asolve calls on sa and
 * ija, and Snrm gives the norms. itol selects the stopping test, and NumberOfIterations and Error
 * report the iteration count and the final estimate.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Summary description for Linbcg.
	/// </summary>
	internal class Linbcg
	{// Source : peldara in C Page 84; solution of linear algebraic equations by bi-conjugate gradient method.
		public Linbcg()
		{
		}

		private int iter; // read property, number of iterations.
		public int NumberOfIterations
		{
			get {return iter;}
		}

		private double err; // read property, error.
		public double Error
		{
			get { return err; }
		}
        
		private double EPS=1.0e-14;
		public void linbcg(ulong n, double[] sa, ulong[] ija, double[] b, double[] x, int itol, double tol, int itmax)
		{
			Asolve asolve=new Asolve();
			Atimes atimes =new Atimes();
			Snrm snrm=new Snrm();
			ulong j;
			double ak,akden,bk,bkden=1.0,bknum=1.0,bnrm=1.0,dxnrm,xnrm,zm1nrm,znrm;
			double[] p=new double[n];
			double[] pp=new double[n];
			double[] r=new double[n];
			double[] rr=new double[n];
			double[] z=new double[n];
			double[] zz=new double[n];

			iter=0;
			atimes.atimes(n,sa,ija,x,r,false);
			for (j=0;j<n;j++) 
			{
				r[j]=b[j]-r[j];
				// rr is the shadow residual, equal to r at the start; it drives the paired
				// direction sequence pp.
				rr[j]=r[j];
			}
			znrm = 1.0;
			// bnrm scales the error. For itol 3 and 4, znrm also starts as the norm of the first
			// z, so the first iteration can compare successive norms.
			switch (itol) 
			{
				case 1:
					bnrm=snrm.snrm(n,b,itol);
					break;
				case 2:
					asolve.asolve(n,b,z,sa);
					bnrm=snrm.snrm(n,z,itol);
					break;
				case 3: case 4: 
					asolve.asolve(n,b,z,sa);
					bnrm=snrm.snrm(n,z,itol);
					asolve.asolve(n,r,z,sa);
					znrm=snrm.snrm(n,z,itol);
					break;
				default:
					try 
					{
						throw new System.Exception();
					}
					catch(System.Exception )
					{
						MessageBox.Show("illegal itol in linbcg","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
						throw;
                    }
				}
			asolve.asolve(n,r,z,sa);
			while (iter<=itmax) // do loop
			{
				iter++;
				zm1nrm=znrm;
				asolve.asolve(n,rr,zz,sa);
				bknum=0.0;
				for (j=0;j<n;j++) 
					bknum += z[j]*rr[j];
				if (iter == 1) 
				{
					for (j=0;j<n;j++) 
					{
						p[j]=z[j];
						pp[j]=zz[j];
					}
				} 
				else 
				{	bk=bknum/bkden;
					for (j=0;j<n;j++) 
					{
						p[j]=bk*p[j]+z[j];
						pp[j]=bk*pp[j]+zz[j];
					}
				}
				bkden=bknum;
				atimes.atimes(n,sa,ija,p,z,false);
				akden=0.0;
				for (j=0;j<n;j++) akden += z[j]*pp[j];
				// The step length along p is the product of z and rr divided by the product of A p
				// and pp.
				ak=bknum/akden;
				atimes.atimes(n,sa,ija,pp,zz,true);
				for (j=0;j<n;j++) 
				{
					x[j] += ak*p[j];
					r[j] -= ak*z[j];
					rr[j] -= ak*zz[j];
				}
				asolve.asolve(n,r,z,sa);
				switch (itol) 
				{
					case 1:
					case 2:
						znrm=1;
						err=snrm.snrm(n,itol==1?r:z,itol)/bnrm;
						break;
					case 3:
					case 4:
						znrm=snrm.snrm(n,z,itol);
						// When successive z norms barely change, the ratio would divide by nearly
						// zero, so the plain relative norm is used and continue skips the tol
						// test.
						if (System.Math.Abs(zm1nrm-znrm) > EPS*znrm) 
						{
							dxnrm=System.Math.Abs(ak)*snrm.snrm(n,p,itol);
							err=znrm/System.Math.Abs(zm1nrm-znrm)*dxnrm;
						} 
						else 
						{
							err=znrm/bnrm;
							continue;
						}
						xnrm=snrm.snrm(n,x,itol);
						if (err <= 0.5*xnrm) err /= xnrm;
						else 
						{
							err=znrm/bnrm;
							continue;
						}
						break;
				}
				if (err <= tol) break;
			}
		}
	}
}
