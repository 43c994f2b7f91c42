using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.FourierAndSpectralApplications
{
	/// <summary>
	/// Base class for wavelet implementations.
	/// </summary>
	public class Wavelet {
		/// <summary>
		/// Both hooks do nothing by default, so a filter without boundary conditioning only needs
		/// to override filt.
		/// </summary>
		public virtual void  filt(double[] a, int n, int isign)
		{
		}

		public virtual void  condition(double[] a, int n, int isign)
		{
		}
	}
	
	/// <summary>
	/// Performs a forward or inverse discrete wavelet transform of the vector a[0...n - 1].
	/// </summary>
	public class Wt1
	{
		public void  wt1(double[] a, int isign, Wavelet wlet)
		{
			int nn;
			int n = a.Length;

			// Arrays shorter than 4 are left unchanged.
			if (n < 4) return;
			// The forward pass conditions once, then filters lengths n, n/2, ... down to 4. The
			// inverse runs the same steps in reverse order, so each step undoes its forward
			// counterpart. The lengths reach 4 exactly only when n is a power of two.
			if (isign >= 0)
			{
				wlet.condition(a, n, 1);
				for (nn = n; nn >= 4; nn >>= 1)
					wlet.filt(a, nn, isign);
			}
			else
			{
				for (nn = 4; nn <= n; nn <<= 1)
					wlet.filt(a, nn, isign);
				wlet.condition(a, n, -1);
			}
		}
	}
	
	/// <summary>
	/// The Daubechies four-coefficient filter.
	/// </summary>
	public class Daub4:Wavelet{
		/// <summary>
		/// Applies the Daubechies 4-coefficients height-pass filter to the data.
		/// </summary>
		/// <param name="a">data to be filtered</param>
		/// <param name="n">number of data elements (must be even and at greater than or eqaul to 4)</param>
		/// <param name="isign">Applies the filter for a wavlet transform if isign = 1, or its transpose for an inverse wavelet transform
		/// when isign = -1.</param>
		public override void  filt(double[] a, int n, int isign)
		{
			double C0 = 0.4829629131445341;
			double C1 = 0.8365163037378077;
			double C2 = 0.2241438680420134;
			double C3 = - 0.1294095225512603;
			
			if (n < 4) return;
			int nh1, i, j;
			// Results go to wksp and are copied back at the end, because every output reads inputs
			// that other outputs would overwrite.
			double[] wksp = new double[n];

			nh1 = n >> 1;
			if (isign >= 0)
			{
				// Forward: smooth coefficients fill the first half and detail coefficients the
				// second. For n = 8, nh1 = 4, and the loop fills indices 0-2 and 4-6.
				for (i = 0, j = 0; j < n - 3; j += 2, i++)
				{
					wksp[i] = C0 * a[j] + C1 * a[j + 1] + C2 * a[j + 2] + C3 * a[j + 3];
					wksp[i + nh1] = C3 * a[j] - C2 * a[j + 1] + C1 * a[j + 2] - C0 * a[j + 3];
				}
				// The final pair wraps around to a[0] and a[1], which makes the transform
				// periodic.
				wksp[i] = C0 * a[n - 2] + C1 * a[n - 1] + C2 * a[0] + C3 * a[1];
				wksp[i + nh1] = C3 * a[n - 2] - C2 * a[n - 1] + C1 * a[0] - C0 * a[1];
			}
			else
			{
				// Inverse: the first two outputs wrap, reading a[nh1 - 1] and a[n - 1] from the
				// ends of both halves.
				wksp[0] = C2 * a[nh1 - 1] + C1 * a[n - 1] + C0 * a[0] + C3 * a[nh1];
				wksp[1] = C3 * a[nh1 - 1] - C0 * a[n - 1] + C1 * a[0] - C2 * a[nh1];

				for (i = 0, j = 2; i < nh1 - 1; i++)
				{
					wksp[j++] = C2 * a[i] + C1 * a[i + nh1] + C0 * a[i + 1] + C3 * a[i + nh1 + 1];
					wksp[j++] = C3 * a[i] - C0 * a[i + nh1] + C1 * a[i + 1] - C2 * a[i + nh1 + 1];
				}
			}
			for (i = 0; i < n; i++) a[i] = wksp[i];
		}
	}
	
	/// <summary>
	/// The higher-order Daubechies wavelet filters.
	/// </summary>
	public class Daubs:Wavelet{
		private int ncof, ioff, joff;
		private double[] cc;
		private double[] cr;
		private double[] c4 = {0.4829629131445341, 0.8365163037378079, 0.2241438680420134, -0.1294095225512604};
		private double[] c12 = {0.11154074335, 0.494623890398, 0.751133908021, 0.315250351709,
			-0.226264693965, -0.129766867567, 0.097501605587, 0.02752286553,
			-0.031582039318, 0.000553842201, 0.004777257511, -0.001077301085};
		private double[] c20 = {0.026670057901, 0.188176800078, 0.527201188932, 0.688459039454,
			0.281172343661, -0.249846424327, -0.195946274377, 0.127369340336,
			0.093057364604, -0.071394147166, -0.029457536822, 0.033212674059,
			0.003606553567, -0.010733175483, 0.001395351747, 0.001992405295,
			-0.000685856695, -0.000116466855, 9.358867e-05, -1.3264203e-05};
		/// <summary>
		/// Set the filter to one of the standard Daubechies filters with 4, 12 or 20 coefficients.
		/// </summary>
		/// <param name="n">3 number of coefficients in the Daubechies wavelet filter</param>
		public Daubs(int n)
		{
			ncof = n;
			cc = new double[n];
			cr = new double[n];
			// Both offsets start the filter n/2 places back from the output position.
			ioff = joff = -(n >> 1);
			int i;

			if (n == 4)
			{
				for (i = 0; i < n; i++) cc[i] = c4[i];
			}
			else if (n == 12)
			{
				for (i = 0; i < n; i++) cc[i] = c12[i];
			}
			else if (n == 20)
			{
				for (i = 0; i < n; i++) cc[i] = c20[i];
			}
			else
			{
				try { throw new System.Exception(); }
				catch (System.Exception) { MessageBox.Show("n not yet implemented in Daubs", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
			}
			// cr is cc reversed with alternating signs; for n = 4, cr = {cc[3], -cc[2], cc[1],
			// -cc[0]}.
			double sig = -1.0;
			for (i = 0; i < n; i++)
			{
				cr[n - 1 - i] = sig * cc[i];
				sig = -sig;
			}
		}
		
		/// <summary>
		/// Applies the Daubechies wavlet filter to data a, and its transpose.
		/// </summary>
		/// <param name="a">data to be filtered</param>
		/// <param name="n">number of input elements (must be at least 4)</param>
		/// <param name="isign">filter type: isign = 1 for wavelet transform, -1 for its transpose</param>
		public override void  filt(double[] a, int n, int isign)
		{
			if (n < 4) return;
			double ai, ai1;
			int j, i, ii, ci, ni, jf;
			double[] wksp = new double[n];

			// ni = ncof * n is a multiple of n, so adding it leaves the index unchanged modulo n
			// while keeping it nonnegative despite the negative offsets.
			ni = ncof * n;
			// jf = n - 1 serves as a bit mask for wrap-around, which equals taking the index mod n
			// only when n is a power of two.
			jf = n - 1;
			int nh1 = n >> 1;
			// Outputs are accumulated with +=, so wksp must start at zero.
			for (i = 0; i < n; i++) wksp[i] = 0.0;
			if (isign >= 0)
			{
				for (ii = 0, i = 0; i < n; i += 2, ii++)
				{
					ci = i + 1 + ni + ioff;
					int cj = i + 1 + ni + joff;
					for (j = 0; j < ncof; j++)
					{
						// + binds tighter than &, so this is jf & (ci + j + 1).
						int jj = jf & ci + j + 1;
						int jjj = jf & cj + j + 1;
						wksp[ii] += cc[j] * a[jj];
						wksp[ii + nh1] += cr[j] * a[jjj];
					}
				}
			}
			else
			{
				// Inverse: each smooth/detail pair is scattered back through the same wrapped
				// indices.
				for (ii = 0, i = 0; i < n; i += 2, ii++)
				{
					ai = a[ii];
					ai1 = a[ii + nh1];
					ci = i + 1 + ni + ioff;
					int cj = i + 1 + ni + joff;
					for (j = 0; j < ncof; j++)
					{
						int jj = jf & ci + j + 1;
						int jjj = jf & cj + j + 1;
						wksp[jj] += cc[j] * ai;
						wksp[jjj] += cr[j] * ai1;
					}
				}
			}
			for (i = 0; i < n; i++) a[i] = wksp[i];
		}
	}
	
	/// <summary>
	/// The Daubechies 4-coefficient wavelet filter with improved boundary-handling capability.
	/// </summary>
	public class Daub4i:Wavelet{
		/// <summary>
		/// Applies the Daubechies 4-coefficients height-pass filter to the data.
		/// </summary>
		/// <param name="a">data to be filtered</param>
		/// <param name="n">number of data elements (must be even and at greater than or eqaul to 8)</param>
		/// <param name="isign">Applies the filter for a wavlet transform if isign = 1, or its transpose for an inverse wavelet transform
		/// when isign = -1.</param>
		public override void  filt(double[] a, int n, int isign)
		{
			double C0 = 0.4829629131445341, C1 = 0.8365163037378077;
			double C2 = 0.2241438680420134, C3 = - 0.1294095225512603;
			
			
			double C012 = 0.6033325119280530;
			double C022 = 0.6908955318391040;
			double C032 = - 0.3983129976982280;
			
			
			double C13 = - 0.796543516912183;
			double C23 = 0.5463927139590150;
			double C33 = - 0.2587922483338180;
			
			
			double C04 = 0.0375174604524466;
			double C14 = 0.4573276598517690;
			double C24 = 0.8500881025491650;
			double C34 = 0.2238203569831140;
			double C44 = - 0.1292227433543190;
			
			double C05 = 0.0100372245644139;
			double C15 = 0.1223510431167990;
			double C25 = 0.2274281116558370;
			double C35 = - 0.8366029212236540;
			double C45 = 0.4830129217733040;
			
			double C06 = 0.4431490496375590;
			double C16 = 0.7675566692981140;
			double C26 = 0.3749553316456870;
			double C36 = 0.1901514184299550;
			double C46 = - 0.1942334074274120;
			
			double C17 = 0.2315575950067900;
			double C27 = 0.4010695194302170;
			double C37 = - 0.7175799993537220;
			double C47 = - 0.3639069595708910;
			double C57 = 0.3717189665352960;
			
			double C28 = 0.2303890437969690;
			double C38 = 0.4348969979657030;
			double C48 = 0.8705087533498660;
			double C58 = - 0.5398225007317720;
			
			double C39 = 0.8014229619903370;
			double C49 = - 0.2575129194784820;
			
			// At least 8 points are needed, because the boundary filters at each end read up to
			// five inputs.
			if (n < 8) return;
			int nh1, i, j;
			double[] wksp = new double[n];

			nh1 = n >> 1;
			if (isign >= 0)
			{
				// Forward: the first two smooth and detail outputs use special left-boundary
				// filters over a[0..4].
				wksp[0] = C012 * a[0] + C022 * a[1] + C032 * a[2];
				wksp[nh1] = C13 * a[0] + C23 * a[1] + C33 * a[2];
				wksp[1] = C04 * a[0] + C14 * a[1] + C24 * a[2] + C34 * a[3] + C44 * a[4];
				wksp[nh1 + 1] = C05 * a[0] + C15 * a[1] + C25 * a[2] + C35 * a[3] + C45 * a[4];
				// Interior outputs use the ordinary Daub4 filter; for n = 8 the loop runs once,
				// with j = 3.
				for (i = 2, j = 3; j < n - 4; j += 2, i++)
				{
					wksp[i] = C0 * a[j] + C1 * a[j + 1] + C2 * a[j + 2] + C3 * a[j + 3];
					wksp[i + nh1] = C3 * a[j] - C2 * a[j + 1] + C1 * a[j + 2] - C0 * a[j + 3];
				}
				// Right-boundary filters produce the last two smooth and detail outputs from
				// a[n-5..n-1].
				wksp[nh1 - 2] = C06 * a[n - 5] + C16 * a[n - 4] + C26 * a[n - 3] + C36 * a[n - 2] + C46 * a[n - 1];
				wksp[n - 2] = C17 * a[n - 5] + C27 * a[n - 4] + C37 * a[n - 3] + C47 * a[n - 2] + C57 * a[n - 1];
				wksp[nh1 - 1] = C28 * a[n - 3] + C38 * a[n - 2] + C48 * a[n - 1];
				wksp[n - 1] = C58 * a[n - 3] + C39 * a[n - 2] + C49 * a[n - 1];
			}
			else
			{
				wksp[0] = C012 * a[0] + C13 * a[nh1] + C04 * a[1] + C05 * a[nh1 + 1];
				wksp[1] = C022 * a[0] + C23 * a[nh1] + C14 * a[1] + C15 * a[nh1 + 1];
				wksp[2] = C032 * a[0] + C33 * a[nh1] + C24 * a[1] + C25 * a[nh1 + 1];
				
				
				
				// For n = 8, n - 5 and n - 4 are 3 and 4, so the left and right boundary terms
				// meet in the same two outputs and are combined here.
				if (n == 8)
				{
					wksp[3] = C34 * a[1] + C35 * a[5] + C06 * a[2] + C17 * a[6];
					wksp[4] = C44 * a[1] + C45 * a[5] + C16 * a[2] + C27 * a[6];
				}
				else
				{
					wksp[3] = C34 * a[1] + C35 * a[nh1 + 1] + C0 * a[2] + C3 * a[nh1 + 2];
					wksp[4] = C44 * a[1] + C45 * a[nh1 + 1] + C1 * a[2] - C2 * a[nh1 + 2];
					wksp[n - 5] = C2 * a[nh1 - 3] + C1 * a[n - 3] + C06 * a[nh1 - 2] + C17 * a[n - 2];
					wksp[n - 4] = C3 * a[nh1 - 3] - C0 * a[n - 3] + C16 * a[nh1 - 2] + C27 * a[n - 2];
				}
				// For n = 8 this loop does not run; for n = 16 it fills wksp[5..10].
				for (i = 2, j = 5; i < nh1 - 3; i++)
				{
					wksp[j++] = C2 * a[i] + C1 * a[i + nh1] + C0 * a[i + 1] + C3 * a[i + nh1 + 1];
					wksp[j++] = C3 * a[i] - C0 * a[i + nh1] + C1 * a[i + 1] - C2 * a[i + nh1 + 1];
				}
				wksp[n - 3] = C26 * a[nh1 - 2] + C37 * a[n - 2] + C28 * a[nh1 - 1] + C58 * a[n - 1];
				wksp[n - 2] = C36 * a[nh1 - 2] + C47 * a[n - 2] + C38 * a[nh1 - 1] + C39 * a[n - 1];
				wksp[n - 1] = C46 * a[nh1 - 2] + C57 * a[n - 2] + C48 * a[nh1 - 1] + C49 * a[n - 1];
			}
			for (i = 0; i < n; i++) a[i] = wksp[i];
		}
		
		/// <summary>
		/// Applies the four auxiliary filters required by wtn when the Daub4i wavelet filter is used.
		/// </summary>
		/// <param name="a">array of n elements to be filtered</param>
		/// <param name="n">number of data elements (must be at least 8)</param>
		/// <param name="isign">filter type, isign = 1 for wavelet transform, -1 for its transpose</param>
		public override void  condition(double[] a, int n, int isign)
		{
			if (n < 4) return;
			// Only the first two and last two entries are rescaled, and the isign = -1
			// coefficients undo the forward ones. All four values are computed before any is
			// stored, because a0 reads a[1] and an1 reads a[n - 2].
			double a0, a1, an2, an1;
			if (isign >= 0)
			{
				a0 = 0.324894048898962 * a[0] + 0.0371580151158803 * a[1];
				a1 = 1.0014454049813 * a[1];
				an2 = 1.08984305289504 * a[n - 2];
				an1 = -0.800813234246437 * a[n - 2] + 2.09629288435324 * a[n - 1];
			}
			else
			{
				a0 = 3.07792649138669 * a[0] - 0.114204567242137 * a[1];
				a1 = 0.998556681198888 * a[1];
				an2 = 0.917563310922261 * a[n - 2];
				an1 = 0.350522032550918 * a[n - 2] + 0.477032578540915 * a[n - 1];
			}
			a[0] = a0;
			a[1] = a1;
			a[n - 2] = an2;
			a[n - 1] = an1;
		}
	}
	
	/// <summary>
	/// Multidimensional discrete wavelet transform.
	/// </summary>
	public class Wtn
	{
		/// <summary>
		/// In-place multidimensional discrete wavelet transform on the input data array.
		/// </summary>
		/// <param name="a">input n-dimensional data (a flattened array whose dimensional information is stored in nn</param>
		/// <param name="nn">array of the length of each dimension of a, whose length is the number of dimensions</param>
		/// <param name="isign">isign = 1 for a wavelet transform, -1 for its transpose</param>
		/// <param name="wlet">filter function</param>
		public void  wtn(double[] a, int[] nn, int isign, Wavelet wlet)
		{
			int i, i1, j, k, n, nnew, nt;
			int nprev = 1;
			int nx = 1;
			int ndim = nn.Length;

			// This is the total element count; only this product is checked to be a power of two.
			for (i = 0; i < ndim; i++) nx *= nn[i];
			if ((nx & (nx - 1)) != 0)
			{
				try { throw new System.Exception(); }
				catch (System.Exception) { MessageBox.Show("all lengths must be powers of 2 in wtn", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
			}
			// Dimension i has stride nprev, the product of the earlier lengths, so nn[0] varies
			// fastest. For nn = {4, 8}, the first pass uses stride 1 and the second uses stride 4
			// over lines of 8.
			for (i = 0; i < ndim; i++)
			{
				n = nn[i];
				double[] wksp = new double[n];
				nnew = n * nprev;
				// Dimensions of length 4 or less are left untransformed.
				if (n > 4)
				{
					for (k = 0; k < nx; k += nnew)
					{
						for (j = 0; j < nprev; j++)
						{
							i1 = j + k;
							// Each line is copied to wksp, transformed in the same step order as
							// wt1, then written back.
							for (int l = 0; l < n; l++, i1 += nprev)
								wksp[l] = a[i1];
							if (isign >= 0)
							{
								wlet.condition(wksp, n, 1);
								for (nt = n; nt >= 4; nt >>= 1)
									wlet.filt(wksp, nt, isign);
							}
							else
							{
								for (nt = 4; nt <= n; nt <<= 1)
									wlet.filt(wksp, nt, isign);
								wlet.condition(wksp, n, -1);
							}
							i1 = j + k;
							for (int l = 0; l < n; l++, i1 += nprev)
								a[i1] = wksp[l];
						}
					}
				}
				nprev = nnew;
			}
		}
	}
}
