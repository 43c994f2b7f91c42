using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
	class Ran4
	{

        private ulong jflone = 0x3f800000;
		private ulong jflmsk = 0x007fffff;
        private Psdes ob = new Psdes();

		public Ran4() { }
		public double ran4()
		{
            ob.psdes();
			// The left word supplies the exponent bits of 0x3f800000 and the right word supplies
			// the mantissa bits.
			ulong irword = (jflone & ob.Lword) | (jflmsk & ob.Rword);
			string temp=irword.ToString();
			int l=temp.Length;
			// The value is divided by 10^(decimal digit count), so the result lies in [0.1, 1).
			// For example, 1234 gives 0.1234.
			double answer = irword/ Math.Pow(10.0,l);
			return answer;
		}
	}
}
