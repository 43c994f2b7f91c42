using Gammln = Science.Mathematics.PeldaRa3.SpecialFunctions.Gammln;
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	internal class Betai
	{
		public Betai()
		{
		}
		
		public double betai(double a, double b, double x)
		{
			Betacf bc=new Betacf();
			Gammln gl=new Gammln();
			if (x < 0.0 || x > 1.0)
			{
				try{
						throw new Exception();   
					}
					catch (Exception e)
					{
						MessageBox.Show("Bad x in routine betai","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
			}
			//Factors in front of the continued fraction.
			double bt;
			// At the ends the prefactor is zero, avoiding the logarithm of zero.
			if (x == 0.0 || x == 1.0) bt=0.0; else
				bt=Math.Exp(gl.gammln(a+b)-gl.gammln(a)-gl.gammln(b)+a*Math.Log(x)+b*Math.Log(1.0-x));
			//Use continued fraction directly.
			if (x < (a+1.0)/(a+b+2.0))
				return bt*bc.betacf(a,b,x)/a;
			//Use continued fraction after making the symmetry transformation.
			return 1.0-bt*bc.betacf(b,a,1.0-x)/b;
		}
	}
}
