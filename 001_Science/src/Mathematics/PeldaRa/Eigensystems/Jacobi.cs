using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.Eigensystems
{
	/// <summary>
	/// Eigenvalues and eigenvectors of a real symmetric matrix by cyclic Jacobi rotations. The
	/// elements of a above the diagonal are destroyed. Column j of Eigenvectors belongs to
	/// Eigenvalues[j]; the order is unsorted (Eigsrt sorts them).
	/// </summary>
	internal class Jacobi
	{
		private double[] d;
		private double[,] v;

		public Jacobi()
		{
		}

		public double[] Eigenvalues
		{
			get
			{
				return d;
			}
		}

		public double[,] Eigenvectors
		{
			get
			{
				return v;
			}
		}

		public void jacobi(double[,] a)
		{
			int n = a.GetLength(0);
			int j, iq, ip, i;
			double tresh, theta, tau, t, sm, s, h, g, c;
			double[] b = new double[n];
			double[] z = new double[n];
			d = new double[n];
			v = new double[n, n];
			for (ip = 0; ip < n; ip++) {
				v[ip, ip] = 1.0;
				b[ip] = d[ip] = a[ip, ip];
			}
			for (i = 1; i <= 50; i++) {
				sm = 0.0;
				for (ip = 0; ip < n - 1; ip++)
					for (iq = ip + 1; iq < n; iq++)
						sm += Math.Abs(a[ip, iq]);
				// Normal return: the off-diagonal sum has underflowed to zero.
				if (sm == 0.0) return;
				// The first three sweeps rotate only elements above a threshold.
				tresh = (i < 4 ? 0.2 * sm / (n * n) : 0.0);
				for (ip = 0; ip < n - 1; ip++) {
					for (iq = ip + 1; iq < n; iq++) {
						g = 100.0 * Math.Abs(a[ip, iq]);
						// After four sweeps an element negligible next to both diagonal entries is
						// set to zero without a rotation.
						if (i > 4 && (double)(Math.Abs(d[ip]) + g) == Math.Abs(d[ip])
							&& (double)(Math.Abs(d[iq]) + g) == Math.Abs(d[iq]))
							a[ip, iq] = 0.0;
						else if (Math.Abs(a[ip, iq]) > tresh) {
							h = d[iq] - d[ip];
							if ((double)(Math.Abs(h) + g) == Math.Abs(h))
								t = (a[ip, iq]) / h;
							else {
								theta = 0.5 * h / (a[ip, iq]);
								t = 1.0 / (Math.Abs(theta) + Math.Sqrt(1.0 + theta * theta));
								if (theta < 0.0) t = -t;
							}
							c = 1.0 / Math.Sqrt(1 + t * t);
							s = t * c;
							tau = s / (1.0 + c);
							h = t * a[ip, iq];
							z[ip] -= h;
							z[iq] += h;
							d[ip] -= h;
							d[iq] += h;
							a[ip, iq] = 0.0;
							for (j = 0; j < ip; j++) rotate(a, s, tau, j, ip, j, iq);
							for (j = ip + 1; j < iq; j++) rotate(a, s, tau, ip, j, j, iq);
							for (j = iq + 1; j < n; j++) rotate(a, s, tau, ip, j, iq, j);
							for (j = 0; j < n; j++) rotate(v, s, tau, j, ip, j, iq);
						}
					}
				}
				// The accumulated shifts in z update b and d exactly once a sweep.
				for (ip = 0; ip < n; ip++) {
					b[ip] += z[ip];
					d[ip] = b[ip];
					z[ip] = 0.0;
				}
			}
			MessageBox.Show("Too many iterations in routine jacobi", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private static void rotate(double[,] a, double s, double tau, int i, int j, int k, int l)
		{
			double g = a[i, j];
			double h = a[k, l];
			a[i, j] = g - s * (h + g * tau);
			a[k, l] = h + s * (g - h * tau);
		}
	}
}
