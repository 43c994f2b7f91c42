/*
 * Generates random numbers by subtraction, returning doubles in [0, 1). Table entries ma[1..55]
 * are seeded from idum on the first call or whenever idum is negative, and idum is then reset to
 * 1. Each call replaces ma[inext] with its difference from an entry 31 places ahead, wrapped into
 * [0, MBIG).
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	// Random Number Generator by Subtractive Method
	class Ran3
	{
		private long MBIG = 1000000000;
		private long MSEED = 161803398;
		private long MZ = (long)0;
		private double FAC = (1.0/1000000000.0);
		private long inext,inextp;
		private long[]  ma = new long[56];
		private long idum = (long)1;
		private long iff = (long)0;

		public Ran3()
		{
		}

		public Ran3(long idum) 
		{
			this.idum = idum;
		}
		public long Idum
		{
			get { return idum; }
			set { idum = value; }
		}


		public double ran3()
		{
			long mj,mk;
			int i,ii,k;

			if(idum < 0 || iff == 0) 
			{
				iff = 1;
				mj = (long)Math.Abs(MSEED - Math.Abs(idum));
				mj %= MBIG;
				ma[55] = mj;
				mk=1;
				for(i = 1;i<=54;i++) 
				{ 
					ii = (21*i) % 55;
					ma[ii] = mk; 
					mk = mj - mk; 
					if (mk < MZ) mk += MBIG;
					mj = (long)ma[ii];
				}
				for(k=1;k<=4;k++) 
				{
					for(i=1;i<=55;i++) 
					{
						ma[i] -= ma[1+(i+30) % 55];
						if (ma[i] < MZ) ma[i] += MBIG;
					}
				}
				inext = (long)0;
				inextp = (long)31;
				idum = (long)1;
			}
			// The first draw after seeding uses ma[1] and ma[32].
			if (++inext == (long)56) inext = (long)1;
			if (++inextp == (long)56) inextp = (long)1;
			mj = ma[inext] - ma[inextp];
			if (mj < MZ) mj += MBIG;
			ma[inext] = mj;
			return mj*FAC;
		}

	}

}
