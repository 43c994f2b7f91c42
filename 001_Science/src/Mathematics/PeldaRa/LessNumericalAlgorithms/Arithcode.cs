/*
 * Holds state in integer arrays and integer fields exposed through properties. Array elements are
 * written one at a time through the Set methods, and the class does no computation of its own.
 */
namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
	/// <summary>
	/// Define arithcode class
	/// </summary>
	internal class Arithcode
	{
		#region Class attributes

		private	int[] ilob;
		private	int[] iupb;
		private	int[] ncumfq;
		private	int jdif;
		private	int nc; 
		private	int minint;
		private	int nch;
		private	int ncum;
		private	int nrad;

		#endregion

		#region Class methods

		public Arithcode(int NWKlo, int NWKup, int MC)
		{
			ilob = new int[NWKlo];
			iupb = new int[NWKup];
			// ncumfq gets MC+2 entries, so for MC=256 the valid indices run from 0 to 257.
			ncumfq = new int[MC+2];
		}

		public int[] Ilob
		{
			get
			{
				return ilob;
			}
		}
		
		/// <summary>
		/// Writes element k. An index outside the size given to the constructor throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void SetIlob(int k, int u)
		{
			ilob[k] = u;
		}

		public int[] Iupb
		{
			get
			{
				return iupb;
			}
		}

		public void SetIupb(int k, int u)
		{
			iupb[k] = u;
		}

		public int[] Ncumfq
		{
			get
			{
				return ncumfq;
			}
		}

		public void SetNcumfq(int k, int u)
		{
			ncumfq[k] = u;
		}

		/// <summary>
		/// Jdif and the properties after it are plain get/set storage with no checks.
		/// </summary>
		public int Jdif
		{
			get
			{
				return jdif;
			}

			set
			{
				jdif = value;
			}
		}

		public int Nc
		{
			get
			{
				return nc;
			}

			set
			{
				nc = value;
			}
		}

		public int Minint
		{
			get
			{
				return minint;
			}

			set
			{
				minint = value;
			}
		}

		public int Nch
		{
			get
			{
				return nch;
			}

			set
			{
				nch = value;
			}
		}

		public int Ncum
		{
			get
			{
				return ncum;
			}

			set
			{
				ncum = value;
			}
		}

		public int Nrad
		{
			get
			{
				return nrad;
			}

			set
			{
				nrad = value;
			}
		}
		#endregion
	}
}
