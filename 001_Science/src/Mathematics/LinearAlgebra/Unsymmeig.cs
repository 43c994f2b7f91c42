/*
 * Computes all eigenvalues, and optionally the eigenvectors, of a real square matrix that need not
 * be symmetric, working in place on the caller's array. The constructor runs the whole pipeline.
 * First balance rescales rows and columns, then elmhes reduces the matrix to upper Hessenberg form
 * while storing its multipliers and pivots. Then either hqr finds the eigenvalues alone, or
 * eltran, hqr2 and balbak build eigenvectors into zz. The fields a, scale, perm and zz carry state
 * from step to step, so the call order matters. Results end in wri, sorted by decreasing real
 * part, with complex eigenvalues stored as adjacent conjugate pairs.
 */
using System;
using System.Windows.Forms;
namespace Science.Mathematics.LinearAlgebra
{
	/// <summary> Finds all eigenvalues of an N by N nonsymmetric, real matrix A.
	/// based on Numerical Recipies in C: The Art Of Scientific Computing
	/// 2nd Edition
	/// reference uneigsys.java
	/// </summary>
	internal class Unsymmeig
	{
		/// <summary>
		/// Order of the matrix, taken from the first dimension of the input; the input is treated
		/// as n by n.
		/// </summary>
		int n;
		/// <summary>
		/// Same array object as the constructor argument, so every step below overwrites the
		/// caller's matrix.
		/// </summary>
		double[,] a;
		/// <summary>
		/// Accumulated transformations, starting as the identity; when eigenvectors are requested,
		/// column k holds the vector for wri[k] after construction.
		/// </summary>
		public double[,] zz;
		public Complex[] wri;
		/// <summary>
		/// Power-of-two factor applied to each row by balance; balbak multiplies eigenvector rows
		/// by these to undo the similarity.
		/// </summary>
		double[] scale;
		/// <summary>
		/// Pivot row chosen by elmhes at each column step m; eltran replays these swaps, and
		/// entries 0 and n-1 stay 0.
		/// </summary>
		int[] perm;
		bool yesvecs;
		/// <summary>
		/// When true the input is taken as already upper Hessenberg, so elmhes and eltran are
		/// skipped.
		/// </summary>
		bool hessen;
		
		/// <summary>Calculate eigenvalues and vectors with balancing and Hessen </summary>
		public Unsymmeig(double[,] aa)
		{
			// The single-argument form computes eigenvectors and performs the Hessenberg
			// reduction.
			MUnsymmeig(aa, true, false);
		}
		
		public Unsymmeig(double[,] aa, bool yesvec, bool hessenb)
		{
			MUnsymmeig(aa, yesvec, hessenb);
		}
		
		private void  MUnsymmeig(double[,] aa, bool yesvec, bool hessenb)
		{
			n = aa.GetLength(0);
			
			a = aa;
			zz = new double[n, n];
			wri = new Complex[n];
			for (int i = 0; i < n; i++)
				wri[i] = new Complex(0.0, 0.0);
			scale = new double[n];
			for (int i = 0; i < n; i++)
				scale[i] = 1.0;
			perm = new int[n];
			
			yesvecs = yesvec;
			hessen = hessenb;
			
			// Balancing must come first: elmhes and the QR steps work on the scaled matrix, and
			// balbak relies on scale being complete.
			balance();
			if (!hessen)
				elmhes();
			
			if (yesvecs)
			{
				// zz must start as the identity so that eltran and hqr2 can multiply
				// transformations into it.
				for (int j = 0; j < n; j++)
					zz[j, j] = 1.0;
				if (!hessen)
					eltran();
				hqr2();
				balbak();
				sortvecs();
			}
			else
			{
				hqr();
				sort();
			}
		}
		
		private void  balance()
		{
			// Scaling by powers of the radix changes only exponents, so balancing adds no rounding
			// error.
			double radix = 2.0;
			bool notdone = false;
			double sqrdx = radix * radix;
			
			// notdone is true after a sweep that applied no scaling; full sweeps repeat until one
			// makes no change.
			while (!notdone)
			{
				notdone = true;
				for (int i = 0; i < n; i++)
				{
					double r = 0.0, c = 0.0;
					for (int j = 0; j < n; j++)
					{
						if (j != i)
						{
							c += System.Math.Abs(a[j, i]);
							r += System.Math.Abs(a[i, j]);
						}
					}
					
					// A row whose off-diagonal row or column part is all zero is left unscaled.
					if (c != 0.0 && r != 0.0)
					{
						double g = r / radix;
						double f = 1.0;
						double s = c + r;
						// Finds a power-of-two f that brings c times f squared within a factor of
						// two of r. Example: c=1, r=16 gives f=4 and c=16.
						while (c < g)
						{
							f *= radix;
							c *= sqrdx;
						}
						g = r * radix;
						while (c > g)
						{
							f /= radix;
							c /= sqrdx;
						}
						// Scaling is applied only if it cuts c+r by over 5 percent. In the
						// example, (16+16)/4=8 is below 0.95*17, so row i is divided by 4 and
						// column i multiplied by 4, which makes both norms 4.
						if ((c + r) / f < 0.95 * s)
						{
							notdone = false;
							g = 1.0 / f;
							scale[i] *= f;
							for (int j = 0; j < n; j++)
								a[i, j] *= g;
							for (int j = 0; j < n; j++)
								a[j, i] *= f;
						}
					}
				}
			}
		}  // Balance
		
		/// <summary>
		/// Since balance formed D^-1 A D with D=diag(scale), each eigenvector of the original
		/// matrix is D times the one found, hence the row scaling.
		/// </summary>
		private void  balbak()
		{
			for (int i = 0; i < n; i++)
			{
				for (int j = 0; j < n; j++)
				{
					zz[i, j] *= scale[i];
				}
			}
		}
		
		/// <summary>
		/// Gaussian elimination with row pivoting reduces a to upper Hessenberg form by similarity
		/// transforms, and each multiplier is kept in the zeroed slot a[i,m-1] for eltran.
		/// </summary>
		private void  elmhes()
		{
			
			// Runs for m = 1..n-2, so a matrix with n below 3 is left untouched.
			for (int m = 1; m < n - 1; m++)
			{
				double x = 0.0;
				int i = m;
				// The pivot is the largest-magnitude entry in column m-1 at or below row m.
				for (int j = m; j < n; j++)
				{
					if (System.Math.Abs(a[j, (m - 1)]) > System.Math.Abs(x))
					{
						x = a[j, (m - 1)];
						i = j;
					}
				}
				perm[m] = i;
				if (i != m)
				{
					// Swapping both rows and columns i and m keeps the transform a similarity.
					for (int j = (m - 1); j < n; j++)
						SWAP(ref a[i, j], ref a[m, j]);
					for (int j = 0; j < n; j++)
						SWAP(ref a[j, i], ref a[j, m]);
				}
				if (x != 0.0)
				{
					for (i = m + 1; i < n; i++)
					{
						double y = a[i, m - 1];
						if (y != 0.0)
						{
							y /= x;
							a[i, m - 1] = y;
							for (int j = m; j < n; j++)
								a[i, j] -= y * a[m, j];
							// Adding y times column i to column m is the inverse half of the row
							// elimination, which preserves the eigenvalues.
							for (int j = 0; j < n; j++)
								a[j, m] += y * a[j, i];
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Builds the accumulated elimination transform in zz from the stored multipliers. It works
		/// from the last step back to the first and replays the pivot swaps recorded in perm.
		/// </summary>
		private void  eltran()
		{
			
			for (int mp = n - 2; mp > 0; mp--)
			{
				for (int kp = mp + 1; kp < n; kp++)
					zz[kp, mp] = a[kp, (mp - 1)];
				int i = perm[mp];
				if (i != mp)
				{
					for (int j = mp; j < n; j++)
					{
						zz[mp, j] = zz[i, j];
						zz[i, j] = 0.0;
					}
					zz[i, mp] = 1.0;
				}
			}
		}
		
		/// <summary>Eigenvalues for A </summary>
		private void  hqr()
		{
			int j;
			double s;
			double p = 0.0, q = 0.0, r = 0.0, z;
			double sumAbsElements = 0.0;
			
			// Sums magnitudes over the Hessenberg part, each row starting at its subdiagonal
			// column; this sum serves as the fallback scale when a diagonal pair is zero.
			for (int i = 0; i < n; i++)
			{
				for (j = System.Math.Max(i - 1, 0); j < n; j++)
					sumAbsElements += System.Math.Abs(a[i, j]);
				
			}
			
			int nn = n - 1;
			// t accumulates the exceptional shifts subtracted from the diagonal and is added back
			// to each eigenvalue found.
			double t = 0.0;
			while (nn >= 0)
			{
				// Begin search for next eigenvalue
				const double EPS = 1.0E-16;
				int its = 0;
				do
				{
					// Scans upward for a negligible subdiagonal entry; j ends at the top of the
					// trailing unreduced block, or at 0.
					for (j = nn; j > 0; j--)
					{
						s = System.Math.Abs(a[(j - 1), (j - 1)]) + System.Math.Abs(a[j, j]);
						if (s == 0.0)
							s = sumAbsElements;
						if (System.Math.Abs(a[j, (j - 1)]) <= EPS * s)
						{
							a[j, (j - 1)] = 0.0;
							break;
						}
					}
					
					double x = a[nn, nn];
					if (j == nn)
					{
						// one root found
						wri[(nn--)].Real = x + t;
						// continue jumps to the loop test. After a split, j+1 is no longer below
						// nn, so the outer loop restarts with its reset to 0, whereas a QR sweep
						// keeps j+1 < nn and iterates again.
						continue;  // with the next eigenvalue
					}
					
					double y = a[(nn - 1), (nn - 1)];
					double w = a[nn, (nn - 1)] * a[(nn - 1), nn];
					if (j == nn - 1)
					{
						// two roots found
						p = 0.5 * (y - x);
						q = p * p + w;
						z = System.Math.Sqrt(System.Math.Abs(q));
						x += t;
						if (q >= 0.0)
						{
							// Adding z with the sign of p avoids cancellation, and the second root
							// is taken as x - w/z. Example: x=1, y=3, w=0 gives p=1 and z=2, so
							// the roots are 3 and 1.
							z = p + SIGN(z, p);
							wri[(nn - 1)].Real = wri[nn].Real = x + z;
							if (z != 0.0)
								wri[nn].Real = x - w / z;
						}
						else
						{
							wri[nn].Real = x + p;
							wri[nn].Imaginary = - z;
							wri[(nn - 1)] = Complex.Conjugate(wri[nn]);
						}
						nn -= 2;
						continue;  // with the next eigenvalue
					}
					else
					{
						// no roots yet: iterate!
						if (its == 30)
						{
							// On the 30th iteration a message box is shown, and the iteration
							// ends with an exception.
							try
							{
								throw new System.Exception();
							}
							catch (System.Exception)
							{
								System.Windows.Forms.MessageBox.Show("Too many iterations in hqr", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
								// The rethrow propagates out of the constructor, so no results are
								// available after 30 sweeps without a split.
								throw;
							}
						}
						
						// perturb eigenvalue if it has been 10 iterations
						if (its == 10 || its == 20)
						{
							// This branch needs j < nn-1, so nn >= 2 and a[nn-1, nn-2] exists. The
							// exceptional shift comes from the two last subdiagonal magnitudes.
							t += x;
							for (int i = 0; i < nn + 1; i++)
								a[i, i] -= x;
							s = System.Math.Abs(a[nn, (nn - 1)]) + System.Math.Abs(a[(nn - 1), (nn - 2)]);
							y = x = 0.75 * s;
							w = -0.4375 * s * s;
						}
						
						its++;
						
						// form Q*R and then look at possible splits
						int m;
						// Looks for two consecutive small subdiagonal entries so the double-shift
						// step can start at m rather than j; p, q, r form the scaled first column
						// of the shifted product.
						for (m = nn - 2; m >= j; m--)
						{
							z = a[m, m];
							r = x - z;
							s = y - z;
							
							// q := e(m+1,m)
							// e(m,m+1) remains uneliminated after similarity transform
							p = (r * s - w) / a[(m + 1), m] + a[m, (m + 1)];
							
							q = a[(m + 1), (m + 1)] - z - r - s;
							r = a[(m + 2), (m + 1)];
							
							s = System.Math.Abs(p) + System.Math.Abs(q) + System.Math.Abs(r);
							p /= s;
							q /= s;
							r /= s;
							
							if (m == j) break;
							double u = System.Math.Abs(a[m, (m - 1)]) * (System.Math.Abs(q) + System.Math.Abs(r));
							double v = System.Math.Abs(p) * (System.Math.Abs(a[(m - 1), (m - 1)]) + System.Math.Abs(z) + System.Math.Abs(a[(m + 1), (m + 1)]));
							if (u <= EPS * v) break;
						}
						
						// Clears the two entries below the subdiagonal from m on, which serve as
						// bulge space; this also erases any elmhes multipliers stored there.
						for (int i = m; i < nn - 1; i++)
						{
							a[i + 2, i] = 0.0;
							if (i != m)
								a[i + 2, i - 1] = 0.0;
						}
						
						// Chases the bulge downward with 3-element Householder reflections,
						// shrinking to 2 elements at the final k, where k+1 == nn.
						for (int k = m; k < nn; k++)
						{
							if (k != m)
							{
								// form p, q, r and initialize
								p = a[k, (k - 1)];   // first column of H-shift
								q = a[(k + 1), (k - 1)];
								r = 0.0;
								// bulge
								if (k + 1 != nn)
									r = a[(k + 2), (k - 1)];
								if ((x = System.Math.Abs(p) + System.Math.Abs(q) + System.Math.Abs(r)) != 0.0)
								{
									p /= x;     //scale
									q /= x;
									r /= x;
								}
							}
							
							// The norm takes the sign of p so that p+s cannot cancel.
							s = SIGN(System.Math.Sqrt(p * p + q * q + r * r), p);
							if (s != 0.0)
							{
								if (k == m)
								{
									if (j != m)
										a[k, (k - 1)] = - a[k, (k - 1)];
								}
								else
									a[k, (k - 1)] = - s * x;
								p += s;  //do an implicit Q-R step
								x = p / s;
								y = q / s;
								z = r / s;   // compute columns q and r
								q /= p;
								r /= p;
								
								// row-modifying loop
								for (int col = k; col < nn + 1; col++)
								{
									p = a[k, col] + q * a[(k + 1), col];
									if (k + 1 != nn)
									{
										p += r * a[(k + 2), col];
										a[k + 2, col] -= p * z;
									}
									a[(k + 1), col] -= p * y;
									a[k, col] -= p * x;
								}
								
								// column-modifying loop
								int mmin = nn < k + 3 ? nn : k + 3;
								// Only the active block is updated (rows from j, columns up to nn)
								// because eigenvectors are not needed here.
								for (int i = j; i < mmin + 1; i++)
								{
									p = x * a[i, k] + y * a[i, k + 1];
									if (k + 1 != nn)
									{
										p += z * a[i, k + 2];
										a[i, k + 2] -= p * r;
									}
									a[i, k + 1] -= p * q;
									a[i, k] -= p;
								}
							}
						}
					}
				} while (j + 1 < nn);
			}
		} //  hqr
		
		/// <summary>Eigenvalues and vectors for A </summary>
		private void  hqr2()
		{
			int j;
			double w = 0.0;
			double p = 0.0;
			double q = 0.0;
			double r = 0.0;
			// Unlike hqr, s holds the accumulated exceptional shift here and t is scratch.
			double s = 0.0, t;
			double x = 0.0;
			double y;
			double sumAbsElements = 0.0;
			const double EPS = 1.0E-16;
			
			for (int i = 0; i < n; i++)
			{
				for (j = System.Math.Max(i - 1, 0); j < n; j++)
					sumAbsElements += System.Math.Abs(a[i, j]);
			}
			
			// The update step changes nothing; nn decreases inside the body by one or two per
			// eigenvalue found.
			for (int nn = n - 1; nn >= 0; nn = nn - 0)
			{
				// Begin search for next eigenvalue
				int its = 0;
				do
				{
					double z;
					for (j = nn; j > 0; j--)
					{
						t = System.Math.Abs(a[(j - 1), (j - 1)]) + System.Math.Abs(a[j, j]);
						if (t == 0.0)
							t = sumAbsElements;
						if (System.Math.Abs(a[j, (j - 1)]) <= EPS * t)
						{
							a[j, (j - 1)] = 0.0;
							break;
						}
					}
					
					x = a[nn, nn];
					if (j == nn)
					{
						// one root found
						wri[nn].Real = a[nn, nn] = x + s;
						--nn;
						continue;  // with the next eigenvalue
					}
					
					y = a[(nn - 1), (nn - 1)];
					w = a[nn, (nn - 1)] * a[(nn - 1), nn];
					if (j == nn - 1)
					{
						// two roots found
						p = 0.5 * (y - x);
						q = p * p + w;
						z = System.Math.Sqrt(System.Math.Abs(q));
						x += s;
						// The shift is restored onto the diagonal of a, so back substitution reads
						// true eigenvalues there.
						a[nn, nn] = x;
						a[nn - 1, nn - 1] = y + s;
						if (q >= 0.0)
						{
							z = p + SIGN(z, p);
							wri[(nn - 1)].Real = wri[nn].Real = x + z;
							if (z != 0.0)
								wri[nn].Real = x - w / z;
							// For a real pair, a plane rotation built from a[nn,nn-1] and z is
							// applied to rows, columns and zz, making the 2-by-2 block upper
							// triangular.
							x = a[nn, (nn - 1)];
							t = System.Math.Abs(x) + System.Math.Abs(z);
							p = x / t;
							q = z / t;
							r = System.Math.Sqrt(p * p + q * q);
							p /= r;
							q /= r;
							for (j = nn - 1; j < n; j++)
							{
								z = a[(nn - 1), j];
								a[(nn - 1), j] = q * z + p * a[nn, j];
								a[nn, j] = q * a[nn, j] - p * z;
							}
							for (int i = 0; i <= nn; i++)
							{
								z = a[i, (nn - 1)];
								a[i, (nn - 1)] = q * z + p * a[i, nn];
								a[i, nn] = q * a[i, nn] - p * z;
							}
							for (int i = 0; i < n; i++)
							{
								z = zz[i, (nn - 1)];
								zz[i, (nn - 1)] = q * z + p * zz[i, nn];
								zz[i, nn] = q * zz[i, nn] - p * z;
							}
						}
						else
						{
							// For a complex pair, index nn gets the negative imaginary part and
							// nn-1 its conjugate; back substitution relies on this placement.
							wri[nn].Real = x + p;
							wri[nn].Imaginary = - z;
							wri[(nn - 1)] = Complex.Conjugate(wri[nn]);
						}
						nn -= 2;
						continue;  // with the next eigenvalue
					}
					else
					{
						// no roots yet: iterate!
						if (its == 30)
						{
							try
							{
								throw new System.Exception();
							}
							catch (System.Exception)
							{
								System.Windows.Forms.MessageBox.Show("Too many iterations in hqr", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
								throw;
							}
						}
						
						// Perturb eigenvalue if it has been 10 iterations
						if (its == 10 || its == 20)
						{
							s += x;
							for (int i = 0; i < nn + 1; i++)
								a[i, i] -= x;
							t = System.Math.Abs(a[nn, (nn - 1)]) + System.Math.Abs(a[(nn - 1), (nn - 2)]);
							y = x = 0.75 * t;
							w = -0.4375 * t * t;
						}
						
						its++;
						
						// form Q*R and then look at possible splits
						int m;
						for (m = nn - 2; m >= j; m--)
						{
							z = a[m, m];
							r = x - z;
							t = y - z;
							
							// q := e(m+1,m)
							// e(m,m+1) remains uneliminated after similarity transform
							p = (r * t - w) / a[(m + 1), m] + a[m, (m + 1)];
							
							q = a[(m + 1), (m + 1)] - z - r - t;
							r = a[(m + 2), (m + 1)];
							
							t = System.Math.Abs(p) + System.Math.Abs(q) + System.Math.Abs(r);
							p /= t;
							q /= t;
							r /= t;
							
							if (m == j) break;
							double u = System.Math.Abs(a[m, (m - 1)]) * (System.Math.Abs(q) + System.Math.Abs(r));
							double v = System.Math.Abs(p) * (System.Math.Abs(a[(m - 1), (m - 1)]) + System.Math.Abs(z) + System.Math.Abs(a[(m + 1), (m + 1)]));
							if (u <= EPS * v) break;
						}
						
						for (int i = m; i < nn - 1; i++)
						{
							a[i + 2, i] = 0.0;
							if (i != m)
								a[i + 2, i - 1] = 0.0;
						}
						
						for (int k = m; k < nn; k++)
						{
							if (k != m)
							{
								// form p, q, r and initialize
								p = a[k, (k - 1)];   // first column of H-shift
								q = a[(k + 1), (k - 1)];
								r = 0.0;
								if (k + 1 != nn)
									r = a[(k + 2), (k - 1)];  // bulge
								if ((x = System.Math.Abs(p) + System.Math.Abs(q) + System.Math.Abs(r)) != 0.0)
								{
									p /= x;     // scale
									q /= x;
									r /= x;
								}
							}
							
							t = SIGN(System.Math.Sqrt(p * p + q * q + r * r), p);
							if (t != 0.0)
							{
								if (k == m)
								{
									if (j != m)
										a[k, (k - 1)] = - a[k, (k - 1)];
								}
								else
									a[k, (k - 1)] = - t * x;
								p += t;  //do an implicit Q-R step
								x = p / t;
								y = q / t;
								z = r / t;   // compute columns q and r
								q /= p;
								r /= p;
								
								// row-modifying loop
								for (int col = k; col < n; col++)
								{
									p = a[k, col] + q * a[(k + 1), col];
									if (k + 1 != nn)
									{
										p += r * a[(k + 2), col];
										a[k + 2, col] -= p * z;
									}
									a[(k + 1), col] -= p * y;
									a[k, col] -= p * x;
								}
								
								// column-modifying loop
								int mmin = nn < k + 3 ? nn : k + 3;
								for (int i = 0; i < mmin + 1; i++)
								{
									p = x * a[i, k] + y * a[i, k + 1];
									if (k + 1 != nn)
									{
										p += z * a[i, k + 2];
										a[i, k + 2] -= p * r;
									}
									a[i, k + 1] -= p * q;
									a[i, k] -= p;
								}
								for (int i = 0; i < n; i++)
								{
									p = x * zz[i, k] + y * zz[i, k + 1];
									if (k + 1 != nn)
									{
										p += z * zz[i, k + 2];
										zz[i, k + 2] -= p * r;
									}
									zz[i, k + 1] -= p * q;
									zz[i, k] -= p;
								}
							}
						}
						// k loop
					}
				} while (j + 1 < nn);
			}
			// back substitute to find vectors of upper triangular form
			if (sumAbsElements != 0.0)
			{
				// For each eigenvalue from the last down, solves (T - lambda I)v = 0 with v[nn]=1,
				// storing v in column nn of a. A zero matrix skips this step and leaves zz
				// unchanged.
				for (int nn = n - 1; nn >= 0; nn--)
				{
					p = wri[nn].Real;
					q = wri[nn].Imaginary;
					int na = nn - 1;
					
					if (q == 0.0)
					{
						// real vector
						int m = nn;
						a[nn, nn] = 1.0;
						for (int i = nn - 1; i >= 0; i--)
						{
							w = a[i, i] - p;
							r = 0.0;
							for (j = m; j <= nn; j++)
								r += a[i, j] * a[j, nn];
							// A row whose eigenvalue has a negative imaginary part only saves w, r
							// and s; the next lower row, its conjugate partner, then solves the
							// coupled 2-by-2 system.
							if (wri[i].Imaginary < 0.0)
							{
								// solve real equations
								x = w;
								s = r;
							}
							else
							{
								m = i;
								if (wri[i].Imaginary == 0.0)
								{
									x = w;
									// A zero pivot is replaced by EPS times the matrix sum so the
									// division stays finite.
									if (x == 0.0)
										x = EPS * sumAbsElements;
									a[i, nn] = - r / x;
								}
								else
								{
									// solve complex equations
									y = a[i, (i + 1)];
									double z = a[(i + 1), i];
									q = SQR(wri[i].Real - p) + SQR(wri[i].Imaginary);
									t = (y * s - x * r) / q;
									a[i, nn] = t;
									if (System.Math.Abs(y) > System.Math.Abs(x))
										a[(i + 1), nn] = (-r - w * t) / y;
									else
										a[(i + 1), nn] = (-s - z * t) / x;
								}
								
								// Overflow control 
								t = System.Math.Abs(a[i, nn]);
								// Rescales once t exceeds 1e8. For example, t=1e9 gives
								// EPS*t*t=100, so entries i..nn are divided by t.
								if (EPS * t * t > 1.0)
								{
									for (j = i; j <= nn; j++)
										a[j, nn] /= t;
								}
							}
						}
					}
					else if (q < 0.0)
					{
						// complex vector associated with lambda==q
						int m = na;
						
						// last vector convert complex problem to real problem
						Complex ck;
						// The complex vector keeps its real parts in column na and its imaginary
						// parts in column nn. The last two components come from the 2-by-2 block,
						// dividing by a[nn,na] when it dominates a[na,nn].
						if (System.Math.Abs(a[nn, na]) > System.Math.Abs(a[na, nn]))
						{
							a[na, na] = q / a[nn, na];
							a[na, nn] = - (a[nn, nn] - p) / a[nn, na];
						}
						else
						{
							ck = new Complex(0.0, - a[na, nn]);
							Complex qq = new Complex(a[na, na] - p, q);
							Complex z = ck / qq;
							a[na, na] = z.Real;
							a[na, nn] = z.Imaginary;
						}
						
						a[nn, na] = 0.0;
						a[nn, nn] = 1.0;
						for (int i = nn - 2; i >= 0; --i)
						{
							// back substitute for the rest
							double ra = a[i, i] - p;
							double vr = 0.0, vi = 0.0;
							for (j = m; j <= nn; j++)
							{
								vr += a[i, j] * a[j, na];
								vi += a[i, j] * a[j, nn];
							}
							if (wri[i].Imaginary < 0.0)
							{
								// solve complex equations
								w = ra;
								r = vr;
								s = vi;
							}
							else
							{
								m = i;
								Complex cx;
								Complex yi;
								if (wri[i].Imaginary == 0.0)
								{
									cx = new Complex(-vr, -vi);
									yi = new Complex(ra, q);
									ck = cx / yi;
									a[i, na] = ck.Real;
									a[i, nn] = ck.Imaginary;
								}
								else
								{
									// solve complex equations
									double u = a[i, (i + 1)];
									double z = a[(i + 1), i];
									
									// overflow control
									double d = SQR(wri[i].Real - p) + SQR(wri[i].Imaginary) - q * q;
									double e = 2.0 * q * (wri[i].Real - p);
									// When both parts of the divisor vanish, a tiny multiple of
									// the matrix sum is used instead.
									if (d == 0.0 && e == 0.0)
										d = EPS * sumAbsElements * (System.Math.Abs(ra) + System.Math.Abs(q) + System.Math.Abs(u) + System.Math.Abs(z) + System.Math.Abs(w));
									cx = new Complex(u * r - w * vr + q * vi, u * s - w * vi - q * vr);
									yi = new Complex(d, e);
									ck = cx / yi;
									a[i, na] = ck.Real;
									a[i, nn] = ck.Imaginary;
									// Solves for row i+1 from whichever equation has the larger
									// divisor.
									if (System.Math.Abs(u) > System.Math.Abs(w) + System.Math.Abs(q))
									{
										a[(i + 1), na] = (-vr - ra * a[i, na] + q * a[i, nn]) / u;
										a[(i + 1), nn] = (-vi - ra * a[i, nn] - q * a[i, na]) / u;
									}
									else
									{
										yi = new Complex(-r - z * a[i, na], -s - z * a[i, nn]);
										Complex xx = new Complex(w, q);
										ck = yi / xx;
										a[(i + 1), na] = ck.Real;
										a[(i + 1), nn] = ck.Imaginary;
									}
								}
							}
							// overflow control
							t = System.Math.Max(System.Math.Abs(a[i, na]), System.Math.Abs(a[i, nn]));
							// Same rescaling as in the real case, driven by the larger of the two
							// parts.
							if (EPS * t * t > 1.0)
							{
								for (j = i; j <= nn; j++)
								{
									a[j, na] /= t;
									a[j, nn] /= t;
								}
							}
						}  // i loop
					}  // end complex vector 
				}  // nn loop end
				
				// Forms zz times the triangular vector matrix. Going from the last column down
				// means columns j <= jj of zz still hold the transforms when column jj is
				// overwritten.
				for (int jj = n - 1; jj >= 0; --jj)
				{
					// vectors of isolated roots
					for (int i = 0; i < n; i++)
					{
						// matrix multiplication of A convert back balanced vectors
						double z = 0.0;
						for (j = 0; j <= jj; j++)
							z += zz[i, j] * a[j, jj];
						zz[i, jj] = z;
					}
				}
			}
		} //  hqr2
		
		/// <summary>Ascending sort of eigenvalues without eigenvectors </summary>
		private void  sort()
		{
			// Insertion sort that stops at the first earlier entry whose real part is >= the
			// current one, so wri ends in decreasing real part with ties kept in their prior
			// order.
			int j;
			for (int i = 1; i < n; i++)
			{
				Complex x = wri[i];
				for (j = i - 1; j >= 0; j--)
				{
					if (wri[j].Real >= x.Real)
						break;
					wri[j + 1] = wri[j];
				}
				wri[j + 1] = x;
			}
		}
		
		/// <summary>Ascending sort eigenvalues and eigenvectors </summary>
		private void  sortvecs()
		{
			// Same ordering as sort, moving each zz column together with its eigenvalue; v holds
			// the column being inserted.
			int j;
			double[] v = new double[n];
			for (int i = 1; i < n; i++)
			{
				Complex x = wri[i];
				for (int ii = 0; ii < n; ii++)
					v[ii] = zz[ii, i];
				for (j = i - 1; j >= 0; j--)
				{
					if (wri[j].Real >= x.Real)
						break;
					wri[j + 1] = wri[j];
					for (int ii = 0; ii < n; ii++)
						zz[ii, j + 1] = zz[ii, j];
				}
				wri[j + 1] = x;
				for (int ii = 0; ii < n; ii++)
					zz[ii, j + 1] = v[ii];
			}
		}
		
		private static double SQR(double a)
		{
			return a * a;
		}
		
		/// <summary>
		/// Returns |a| with the sign of b, where a b of zero counts as positive; for example
		/// SIGN(3,-0.5) is -3.
		/// </summary>
		private static double SIGN(double a, double b)
		{
			return b >= 0.0 ? (a >= 0.0 ? a : - a) : (a >= 0.0 ? - a : a);
		}
		
		private static void  SWAP(ref double a, ref double b)
		{
			double temp = a;
			a = b;
			b = temp;
		}
	}
}
