/*
 * Draws uniform deviates by Schrage's method, which forms 16807*idum mod 2^31-1 without overflow
 * as IA*(idum mod IQ) - IR*(idum/IQ), since IM = IA*IQ + IR, and returns a value taken from a
 * 32-entry shuffle table.
 */
using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	/// <summary>
	/// Uniform deviates in (0,1): a multiplicative congruential generator (16807, modulus 2^31-1)
	/// with a shuffle table. A negative idum restarts it.
	/// </summary>
	class Ran1
	{
		long idum;
		const long IA = 16807, IM = 2147483647, IQ = 127773, IR = 2836;
		const int NTAB = 32;
		const long NDIV = 1 + (IM - 1) / NTAB;
		const double AM = 1.0 / IM, RNMX = 1.0 - 1.2e-7;
		long iy = 0;
		long[] iv = new long[NTAB];

		public Ran1()
		{
			idum = -13;
		}

		public Ran1(long a)
		{
			idum = a;
		}

		public long Idum {
			get { return idum; }
			set { idum = value; }
		}

		public double ran1()
		{
			int j;
			long k;
			if (idum <= 0 || iy == 0) {
				if (-idum < 1) idum = 1;
				else idum = -idum;
				// Eight warm-up steps are discarded before the 32 table entries are filled.
				for (j = NTAB + 7; j >= 0; j--) {
					k = idum / IQ;
					idum = IA * (idum - k * IQ) - IR * k;
					if (idum < 0) idum += IM;
					if (j < NTAB) iv[j] = idum;
				}
				iy = iv[0];
			}
			k = idum / IQ;
			idum = IA * (idum - k * IQ) - IR * k;
			if (idum < 0) idum += IM;
			// iy lies in [0, IM-1] and NDIV is 67108864, so j falls between 0 and 31.
			j = (int)(iy / NDIV);
			iy = iv[j];
			iv[j] = idum;
			double temp;
			if ((temp = AM * iy) > RNMX) return RNMX;
			else return temp;
		}
	}
}
