/*
 * Returns uniform doubles in (0, 1), capped at RNMX, by combining the states of two multiplicative
 * generators and drawing through the 32-entry table iv; all this state persists across calls. A
 * seed of zero or below, including the default -13, reseeds on the next call.
 */
using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	class Ran2
	{
		long idum;
		long IM1 = 2147483563, IM2 = 2147483399;
		double AM = 1.0 / 2147483563;
		long IMM1 = 2147483562, IA1 = 40014, IA2 = 40692, IQ1 = 53668, IQ2 = 52774, IR1 = 12211, IR2 = 3791;
		int NTAB = 32;
		double NDIV = 67108862.3125, RNMX = 1.0 - 1.2e-7;
		long iy = 0, idum2 = 123456789;
		long[] iv = new long[32];

		public Ran2()
		{
			idum = -13;
		}

		public Ran2(long a)
		{
			idum = a;
		}

		public long Idum {
			get { return idum; }
			set { idum = value; }
		}

		public double ran2()
		{
			int j;
			long k;
			if (idum <= 0) {
				if (-idum < 1) idum=1;
				else idum=-idum;
				idum2=idum;
				for (j=NTAB+7;j>=0;j--) {
					k=idum/IQ1;
					// Because 40014 × 53668 + 12211 = IM1, this together with the next line yields
					// IA1 × idum mod IM1 without forming the full product.
					idum=IA1*(idum-k*IQ1)-k*IR1;
					if (idum < 0) idum += IM1;
					if (j < NTAB) iv[j] = idum;
				}
				iy=iv[0];
			}
			k=idum/IQ1;
			idum=IA1*(idum-k*IQ1)-k*IR1;
			if (idum < 0) idum += IM1;
			k=idum2/IQ2;
			idum2=IA2*(idum2-k*IQ2)-k*IR2;
			if (idum2 < 0) idum2 += IM2;
			j=Convert.ToInt32(iy/NDIV) % NTAB;
			iy=iv[j]-idum2;
			iv[j] = idum;
			if (iy < 1) iy += IMM1;
			double temp;
			if ((temp=AM*iy) > RNMX) return RNMX;
			else return temp;
		}
	}
}
