using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Summary description for Simplx.
	/// </summary>
	internal class Simplx
	{// Source : numerical receipes in C page 452; simplex algorithm to maximize a linear objective function.
		public Simplx()
		{
		}

		private int icase;
		public int Icase
		{
			get { return icase; }
		}

		private double EPS = 1.0e-6;
		/// <summary>
		/// Tableau a has m+2 rows: row 0 the objective, rows 1..m the constraints ordered as m1
		/// "&lt;=", m2 "&gt;=", m3 "=", and row m+1 the auxiliary objective. Icase: 0 optimal, 1
		/// unbounded, -1 no feasible solution.
		/// </summary>
		public void simplx(double[,] a, int m, int n, int m1, int m2, int m3, int[] izrov, int[] iposv)
		{
			Simp1 simp1=new Simp1();
			Simp2 simp2=new Simp2();
			Simp3 simp3=new Simp3();
			int @is,ip=0,kh,kp1,i,k,nv;
			double q1,bmax;
			bool pivotArtificial;
			int[] l = new int[n+1];
			int[] l3=new int[m];

			// After the message box the method continues with the given counts.
			if (m != (m1+m2+m3)) 
			{
				try 
				{
					throw new System.Exception();
				}
				catch(System.Exception )
				{
					MessageBox.Show("Bad input constraint counts in simplx","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
			}
			nv=n;
			for (k=1;k<=n;k++) 
			{
				l[k-1]=izrov[k-1]=k;
			}
			for (i=1;i<=m;i++) 
			{
				// Right-hand sides in column 0 must be non-negative.
				if (a[i,0] < 0.0)
				{
					try 
					{
						throw new System.Exception();
					}
					catch(System.Exception )
					{
						MessageBox.Show("Bad input tableau in simplx","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
				}
				// Each constraint starts with its own slack or artificial variable, numbered
				// n+1..n+m, as the basic variable.
				iposv[i-1]=n+i;
			}
			// Phase one runs only when ">=" or "=" constraints exist, because only those need
			// artificial variables.
			if ((m2+m3) != 0) 
			{
				for (i=1;i<=m2;i++) 
					l3[i-1]=1;
				for (k=1;k<=(n+1);k++) 
				{
					q1=0.0;
					for (i=m1+1;i<=m;i++) q1 += a[i,k-1];
					// Auxiliary objective is minus the sum of the artificial rows; driving it to
					// zero gives a feasible start.
					a[m+1,k-1] = -q1;
				}
				while (true) 
				{
					simp1.simp1(a,m+1,l,nv,0);
					kp1=simp1.Kp;
					bmax=simp1.Bmax;
					// Auxiliary objective still negative with no improving column means the
					// constraints cannot be met.
					if (bmax <= EPS && a[m+1,0] < (-EPS)) {icase = -1;return;}
					pivotArtificial=false;
					if (bmax <= EPS && a[m+1,0] <= EPS) 
					{		// Look for and remove artificial variable, pivotting if necessary.
						for (ip=m1+m2+1;ip<=m;ip++) 
						{
							if (iposv[ip-1] == (ip+n)) // Found an artificial variable for an equality constraint.
							{
								simp1.simp1(a,ip,l,nv,1);
								kp1=simp1.Kp;
								bmax=simp1.Bmax;
								if (bmax > EPS) { pivotArtificial=true; break; }
							}
						}
						if (!pivotArtificial)
						{
							// Phase one done; ">=" rows whose slack never left the basis get their
							// sign flipped back.
							for (i=m1+1;i<=m1+m2;i++) if (l3[i-m1-1] == 1) 
							{
								for (k=1;k<=n+1;k++) a[i,k-1] = (-a[i,k-1]);
							}
							break;	// == > Phase one complete; Break the outermost for loop.
						}
					}
					if (!pivotArtificial)
					{
						simp2.simp2(a,m,n,kp1);
						ip=simp2.Ip;
						if (ip == 0) { icase = -1;return;} //  Break and return (error).	
					}
					simp3.simp3(a,m+1,n,ip,kp1); // pivot
					// A leaving artificial variable is dropped from the candidate list l so it can
					// never re-enter.
					if (iposv[ip-1] >= (n+m1+m2+1)) // Exchange a left- and a right-hand-side variable
					{ 
						for (k=1;k<=nv;k++) if (l[k-1] == kp1) break;
						--nv;
						for (@is=k;@is<=nv;@is++) l[@is-1]=l[@is+1-1];
					} 
					else 
					{
						kh=iposv[ip-1]-m1-n;
						if (kh >= 1 && l3[kh-1] != 0) 
						{
							l3[kh-1]=0;
							++a[m+1,kp1];
							for (i=1;i<=m+2;i++) a[i-1,kp1] = -a[i-1,kp1];	
						}
					}
					@is=izrov[kp1-1];
					izrov[kp1-1]=iposv[ip-1];
					iposv[ip-1]=@is;
				}
			}
			// Phase two maximizes the real objective from the feasible basis.
			while (true)
			{
				simp1.simp1(a,0,l,nv,0);	// Find max. coefficient of the objective.
				kp1=simp1.Kp;
				bmax=simp1.Bmax;
				if (bmax <= EPS) { icase = 0;return; } //Optimal solution.
				simp2.simp2(a,m,n,kp1);	// Find pivot row.
				ip=simp2.Ip;
				if (ip == 0) { icase=1;return; } //  Break and return (error).
				simp3.simp3(a,m,n,ip,kp1);	// Pivot.
				@is=izrov[kp1-1];
				izrov[kp1-1]=iposv[ip-1]; //Swap the left and right variables labels.
				iposv[ip-1]=@is;
			}
		}
	}
}
