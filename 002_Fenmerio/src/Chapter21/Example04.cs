/*
 * Prints the Boltzmann distribution at 1.5·1.6E-19 = 2.4E-19 J divided by its value at zero
 * energy, both at 2500 K.
 */
using System;
using Science.Physics;
using Science.Mathematics.Calculus;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter21
{
	public class Example04
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example04()
		{
		}
		public void Compute()
		{
			Temperature T= new Temperature();
			T.K=2500;
			Energy EI=new Energy();
			EI.J=0;
			Energy Ei = new Energy();
			Ei.J=1.5*1.6E-19;
			// With zero energy as the denominator, the printed number is the value at Ei relative
			// to that level.
			double ratio=FundamentalLaw.BoltzmannDistribution(Ei,T)/FundamentalLaw.BoltzmannDistribution(EI,T);
			result+=Convert.ToString(ratio)+"\r\n";
		}
	}
}
