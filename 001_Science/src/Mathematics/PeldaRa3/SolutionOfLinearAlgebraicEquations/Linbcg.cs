/*
 * Solves A·x = b by the preconditioned biconjugate gradient method. A subclass supplies the matrix
 * by overriding atimes (A·x, or the transpose when itrnsp is 1) and asolve (a solve with the
 * preconditioner or its transpose). x holds the starting guess and is updated in place, and iter
 * and err return the iterations used and the final error estimate.
 */
using System;
using M=System.Math;

namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// Summary description for Linbcg.
	/// </summary>
	public class Linbcg
	{
		public Linbcg()
		{
		}

		public virtual  void asolve(double[] b, double[] x, int itrnsp) {}
		public virtual void atimes(double[] x, double[] r, int itrnsp) {}

		/// <summary>
		/// With itol 1 the error is |b − Ax|/|b|. With itol 2 it is the preconditioned residual
		/// relative to the preconditioned b. With 3 and 4 it estimates the error in x relative to
		/// |x|, and 4 uses the max norm. Any other value shows a message and rethrows. The loop
		/// stops when err ≤ tol or after itmax iterations.
		/// </summary>
		public void solve(double[] b,double[] x,int itol, double tol, int itmax, ref int iter, ref double err) 
		{
			double ak,akden,bk,bkden=1.0,bknum,bnrm=0.0,dxnrm,znrm=0.0;
			double xnrmm,zm1nrmm;
			int n=b.Length;
			double[] p=new double[n];
			double[] pp_v=new double[n];
			double[] r=new double[n];
			double[] rr=new double[n];
			double[] z=new double[n];
			double[] zz=new double[n];

			iter=0;
			atimes(x,r,0);
			for (int j=0; j<n; j++) 
			{
				r[j]=b[j]-r[j];
				rr[j]=r[j];
			}

			if (itol == 1) 
			{
				bnrm=snrm(b,itol);
				asolve(r,z,0);
			} 
			else if (itol == 2) 
			{
				asolve(b,z,0);
				bnrm=snrm(z,itol);
				asolve(r,z,0);
			} 
			else if (itol == 3 || itol == 4) 
			{
				asolve(b,z,0);
				bnrm=snrm(z,itol);
				asolve(r,z,0);
				znrm=snrm(z,itol);
			} 
			else 
				try {throw new Exception();} 
				catch (Exception) {System.Windows.Forms.MessageBox.Show("illegal itol in linbcg","Invalid",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); throw;}
			

			while (iter < itmax) 
			{
				iter=iter+1;
				asolve(rr,zz,1);
				bknum=0.0;
				for (int j=0; j<n; j++) bknum += z[j]*rr[j];
				if (iter == 1) 
				{
					for (int j=0; j<n; j++) 
					{

						p[j]=z[j];
						pp_v[j]=zz[j];

					}
				} 
				else 
				{
					bk=bknum/bkden;
					for (int j=0; j<n; j++) 
					{
						p[j]=bk*p[j]+z[j];
						pp_v[j]=bk*pp_v[j]+zz[j];
					}
				}
				bkden=bknum;
				atimes(p,z,0);
				akden=0.0;
				for (int j=0; j<n; j++) akden += z[j]*pp_v[j];
				ak=bknum/akden;
				atimes(pp_v,zz,1);
				for (int j=0; j<n; j++) 
				{
					x[j] += ak*p[j];
					r[j] -= ak*z[j];
					rr[j] -= ak*zz[j];
				}
				
				asolve(r,z,0);
				if (itol == 1) err=snrm(r,itol)/bnrm;
				else if (itol == 2) err=snrm(z,itol)/bnrm;
				else if (itol == 3 || itol == 4) 
				{
					zm1nrmm = znrm;
					znrm=snrm(z,itol);
					// If successive preconditioned residual norms barely change, or the estimate
					// exceeds half of |x|, err falls back to znrm/bnrm and the tol test is skipped
					// for that iteration.
					if (M.Abs(zm1nrmm-znrm) > (1e-14)*znrm) 
					{
						dxnrm=M.Abs(ak)*snrm(p,itol);
						err=znrm/M.Abs(zm1nrmm-znrm)*dxnrm;
					} 
					else 
					{
						err=znrm/bnrm;
						continue;
					}
					xnrmm=snrm(x,itol);
					if (err <= 0.5*xnrmm) err=err/xnrmm;
					else 
					{
						err=znrm/bnrm;
						continue;
					}
				}
				if (err <= tol) break;
			}
		}

		private double snrm(double[] sx,int itol) 
		{
			int i,isamax;
			int n=sx.Length;

			// itol up to 3 uses the Euclidean norm; itol 4 takes the largest absolute component.
			if (itol <= 3) 
			{
				double ans = 0.0;
				for (i=0; i<n; i++) ans += sx[i]*sx[i];
				return M.Sqrt(ans);
			} 
			else 
			{
				isamax=0;
				for (i=0; i<n; i++) 
				{
					if (M.Abs(sx[i]) > M.Abs(sx[isamax])) isamax=i;
				}
				return M.Abs(sx[isamax]);
			}
		}
	}
}
