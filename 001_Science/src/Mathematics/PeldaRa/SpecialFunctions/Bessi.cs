/*
 * Returns the modified Bessel function I_n(x) for n ≥ 2 by downward recurrence from a high order,
 * normalised by Bessi0's value at x.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Bessi
	{
        private double ACC=40.0;
		private double BIGNO=1.0e10;
		private double BIGNI=1.0e-10;

		public Bessi() { }
		public double bessi(int n, double x)
		{
			Bessi0 b=new Bessi0();
			// The exception is caught and not rethrown, so after the message the computation still
			// runs.
			if (n < 2)
                try
                {
                    throw new Exception(); 
                }
                catch (Exception)
                {

                    MessageBox.Show("Index n less than 2 in bessi", "Invalid method", MessageBoxButtons.OK,  MessageBoxIcon.Error);
               };
			if (x == 0.0) return 0.0;
			int j;
			double bi,bim,bip,tox;
			
			tox=2.0/Math.Abs(x);
			double bsi=bip=0.0;
			bi=1.0;
			// For the start order, n=2 gives sqrt(80) truncated to 8, so j starts at 20.
			for (j=2*(n+(int) Math.Sqrt(ACC*n));j>0;j--) { 
				bim=bip+j*tox*bi;
				bip=bi;
				bi=bim;
				if (Math.Abs(bi) > BIGNO) {
					bi *= BIGNI;
					bsi *= BIGNI;
					bip *= BIGNI;
				}
				if (j == n) bsi=bip;
			}

			bsi *= b.bessi0(x)/bi; 
			// I_n is odd in x for odd n.
			return ((x < 0.0) && (n % 2 == 1)) ? -bsi : bsi;
		}
	}
}
