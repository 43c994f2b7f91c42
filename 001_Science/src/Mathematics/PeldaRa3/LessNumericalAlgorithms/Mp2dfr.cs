using System;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
	/// <summary>
	/// The class Mp2dfr will convert a floating point number in its internal MACC representation to a decimal number in character array s.
	/// <para>
	/// see section [1.1]
	/// </para> 
	/// </summary>
	public class Mp2dfr
	{
		private int m;

		/// <summary>
		/// Constructor
		/// </summary>
		public Mp2dfr()
		{
			
		}

		public int M
		{
			get
			{
				return m;
			}
		}

		/// <summary>
		/// The floating point number in MACC at a[0..n-1], will be converted to its decimal representation s[0..m-1] base 10; the number of
		/// decimal digits m is available through M.
		/// </summary>
		/// <param name="a">Array, length n, input</param>
		/// <param name="s">Array, length m, output</param>
		/// <param name="n">length of input</param>
		public void mp2dfr(char[] a, char[] s, int n)
		{
		
			int ascii0='0';
			double CONV=2.408;
			char carry;
            MParith p = new MParith();
			// A base-256 byte carries log10(256)≈2.408 decimal digits, so n=10 gives m=24.
			m=(int)(CONV*n);
			for (int j=0;j<m;j++) 
			{
				// Multiplying the fraction by 10 brings the next decimal digit into a[0], and the
				// shift then drops it. a is overwritten.
				p.mpsmu(a,a,n,10);
				carry = (char)(a[0]+ascii0);
				s[j]=carry;
				p.mplsh(a,n);
			}
		}

	}
}
