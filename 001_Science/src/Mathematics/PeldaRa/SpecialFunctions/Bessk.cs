/*
 * Computes the modified Bessel function K_n(x) for n≥2. It starts from Bessk0 and Bessk1 and
 * recurs upward in order.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	internal class Bessk
	{
		public Bessk()
		{
		}
		public double bessk(int n,double x)
		{
			Bessk0 b0=new Bessk0();
			Bessk1 b1=new Bessk1();
			if (n < 2)
			{
				try{
						throw new Exception();   
					}
					catch (Exception e)
					{
						MessageBox.Show("Index n less than 2 in bessk","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
			}
			int j;
			double bk,bkm,bkp,tox;

			tox=2.0/x;
			bkm=b0.bessk0(x);

			bk=b1.bessk1(x);
			for (j=1;j<n;j++) {
				// K_{j+1} = K_{j-1} + (2j/x)·K_j. For example, n=2 takes a single step: K0 +
				// (2/x)·K1.
				bkp=bkm+j*tox*bk;
				bkm=bk;
				bk=bkp;
			}
			return bk;
			
		}
		}
}
