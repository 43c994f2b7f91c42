using System;

using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.FastFourierTransform
{
	/// <summary>
	///     Vector of complex values stored in the wrapped indexing scheme, with and overloaded [ ] operator providing access
	///     as in the four1 and related
	///     discrete Fourier transform routines. (The package A)
	/// </summary>
	/// <completionstatus>Complete</completionstatus>
	public class WrapVecDoub
	{
		/// <summary>
		/// Holds n complex values as interleaved real and imaginary pairs: element k sits at v[2k]
		/// and v[2k+1].
		/// </summary>
		double[] vvec;
		double[] v;
		int n;
		int mask;

		public WrapVecDoub(int nn)
		{
			vvec = new double[nn];
			v = vvec;
			// n counts complex values, so an array of 16 doubles gives n = 8 and mask = 7.
			n = nn / 2;
			mask = n - 1;
			validate();
		}

		public WrapVecDoub(double[] vec)
		{
			v = vec;
			n = vec.Length / 2;
			mask = n - 1;
			validate();
		}

		void validate()
		{
			// A power of two has one set bit, so n & (n-1) is zero; n = 8 passes, n = 6 gives 4
			// and is reported. The object is still built after the message.
			if ((n & (n - 1)) != 0) {
				try {
					throw new Exception();
				} catch (Exception) {
					MessageBox.Show("vec size must be power of 2", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		public Complex this[int i]
		{
			get
			{
				// Masking wraps the index modulo n, so with n = 8 index -1 reads element 7 and
				// index 9 reads element 1, as negative frequencies require.
				Complex a = new Complex(v[(i & mask) << 1], v[((i & mask) << 1) + 1]);
				return a;
			}
			set
			{
				Complex z = value;
				v[(i & mask) << 1] = z.Real;
				v[((i & mask) << 1) + 1] = z.Imaginary;
			}
		}

		public double Get_real(int i)
		{
			return v[(i & mask) << 1];
		}

		public double Get_imag(int i)
		{
			return v[((i & mask) << 1) + 1];
		}

		public void Set_real(int i, double a)
		{
			v[(i & mask) << 1] = a;
		}

		public void Set_imag(int i, double a)
		{
			v[((i & mask) << 1) + 1] = a;
		}

		public double[] VecDoub
		{
			get
			{
				// Returns the underlying array itself, so writes through it change this wrapper's
				// values.
				return v;
			}
		}
	}
}
