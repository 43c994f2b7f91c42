/*
 * Finds eigenvalues and eigenvectors of a real symmetric tridiagonal matrix by QL iteration with
 * implicit shifts. On return d holds the eigenvalues and e is overwritten. Every plane rotation is
 * also applied to z, so a z that starts as the identity ends with the eigenvectors in its columns.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations;

namespace Science.Mathematics.PeldaRa.Eigensystems
{
	/// <summary>
	/// 対角なヘッセンベルグ行列の固有値と固有ベクトル
	/// </summary>
	internal class Tqli
	{
		public Tqli()
		{
		}

		private double SIGN(double r, double g)
		{
			return ( g >= 0.0 ? Math.Abs(r) : -Math.Abs(r) );
		}

		public void tqli(double[] d, double[] e, int n, double[,] z)
		{
			Pythag pythag = new Pythag();
			int m, l, iter;

			// The subdiagonal arrives in e[1..n-1]; shifting it down puts the element coupling
			// rows i and i+1 at e[i], and the freed last slot is zeroed.
			for(int i=1; i<n; i++) e[i-1] = e[i];
			e[n-1] = 0.0;
			for(l=0; l<n; l++)
			{
				iter=0;
				do{
					// e[m] counts as zero when adding it to |d[m]|+|d[m+1]| leaves that sum
					// unchanged in double precision; if no such element exists, m stops at n-1.
					for( m=l; m<n-1; m++)
					{
						double dd = Math.Abs(d[m])+Math.Abs(d[m+1]);
						if( (double)(Math.Abs(e[m])+dd) == dd ) break;
					}
					// m == l means d[l] has split off as a converged eigenvalue, so the do-loop
					// ends and l advances.
					if( m!=l )
					{
						// After 30 sweeps a message box is shown and the failure is passed on to the caller.
						if(iter++==30)
						{
							try
							{
								throw( new Exception() );
							}
							catch(Exception)
							{
								MessageBox.Show("Too many iterations in tqli",	
												"Invalid method",				
												MessageBoxButtons.OK,			
												MessageBoxIcon.Error
									);
								throw;
							}
						}
						double s, c, f, g, r, p, b;
						// The shift comes from the 2×2 block at l; SIGN gives r the sign of g, so
						// g+SIGN(r,g) avoids cancellation.
						g = (d[l+1]-d[l])/(2.0*e[l]);
						r = pythag.pythag(g, 1.0);
						g = d[m]-d[l]+e[l]/(g+SIGN(r, g));
						s = c = 1.0;
						p = 0.0;
						int i;
						for(i=m-1; i>=l; i--)
						{
							f = s*e[i];
							b = c*e[i];
							e[i+1] = r = pythag.pythag(f,g);
							// A zero rotation length ends the sweep early, and the check after the
							// loop then restarts it.
							if(r==0.0)
							{
								d[i+1] -= p;
								e[m] = 0.0;
								break;
							}
							s = f/r;
							c = g/r;
							g = d[i+1] - p;
							r = (d[i]-g)*s + 2.0*c*b;
							d[i+1] = g + (p=s*r);
							g = c*r-b;
							for(int k=0; k<n; k++)
							{
								f = z[k, i+1];
								z[k, i+1] = s*z[k, i] + c*f;
								z[k, i] = c*z[k, i] - s*f;
							}
						}
						if (r == 0.0 && i >= l) continue;
						d[l] -= p;
						e[l] = g;
						e[m] = 0.0;
					}
				}while( m != l );
			}
		}
	}
}
