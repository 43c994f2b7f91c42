using Psdes = Science.Mathematics.PeldaRa3.RandomNumbers.Psdes;
using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	class Ran4
	{

        private ulong jflone = 0x3f800000;
		private ulong jflmsk = 0x007fffff;
        private Psdes ob = new Psdes();

		private uint idum = 1;
		public Ran4() { }
		public double ran4()
		{
			// Each call hashes the next value of the counter idum.
			ob.Lword = 0;
			ob.Rword = idum++;
            ob.psdes();
			// 0x3f800000 supplies the exponent of a float in [1,2) and the right word supplies
			// the mantissa bits; the float minus 1 lies in [0,1).
			ulong irword = jflone | (jflmsk & ob.Rword);
			double answer = BitConverter.ToSingle(BitConverter.GetBytes((uint)irword), 0) - 1.0;
			return answer;
		}
	}
}
