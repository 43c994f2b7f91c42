/*
 * Holds four int arrays of one length and two counters. The getters return the live arrays, so the
 * per-element setters and callers writing through the getters share one storage.
 */
namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	/// <summary>
	///		Huffcode の概要の説明です。
	/// </summary>
	class Huffcode
	{
		int[] icod;
		int[] ncod;
		int[] left;
		int[] right;
		int nch;
		//the number of alphabet symbols
		int nodemax;//the number of nodes in the tree

		/// <summary>
		/// Setter indexes must lie in 0..n-1.
		/// </summary>
		public Huffcode(int n)
		{
			icod=new int[n];
			ncod=new int[n];
			left=new int[n];
			right=new int[n];
		}
		public int[] Icod
		{
			get
			{
				return icod;
			}
		}
		public void SetIcod(int k,int u)
		{
			icod[k]=u;
		}
		public int[] Ncod
		{
			get
			{
				return ncod;
			}
		}
		public void SetNcod(int k, int u)
		{
			ncod[k]=u;
		}
		public int[] Left
		{
			get
			{
				return left;
			}
		}
		public void SetLeft(int k,int u)
		{
			left[k]=u;
		}
		public int[] Right
		{
			get
			{
				return right;
			}
		}
		public void SetRight(int k,int u)
		{
			right[k]=u;
		}
		/// <summary>
		/// Nch and Nodemax are never checked against the array length n.
		/// </summary>
		public int Nch
		{
			get
			{
				return nch;
			}
			set
			{
				nch=value;
			}
		}

		public int Nodemax
		{
			get
			{
				return nodemax;
			}
			set
			{
				nodemax=value;
			}
		}
	}
}
