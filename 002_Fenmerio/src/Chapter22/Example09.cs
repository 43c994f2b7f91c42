/*
 * Computes S = m·c·ln((T/Ti)·(T/Tf)) for 1 kg with c = 4186 and temperatures 273, 323 and 373 K,
 * then appends S.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter22
{
	public class Example09
	{
		string result;

		public Example09()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void  Compute()
		{
		 Temperature Ti = new Temperature();
         Ti.K=273.0;
         Temperature Tf = new Temperature();
         Tf.K=373.0;
         Temperature T= new Temperature();
         T.K=323.0;
         Mass m= new Mass();
         m.kg=1.0;
         SpecificHeat c = new SpecificHeat();
		 c.JPERkgPERCelsius = 4186.0;
         Entropy S = new Entropy();
		 // Worked numbers: 323²/(273·373) = 104329/101829 ≈ 1.02455, whose log is about 0.02425,
		 // and 4186 times that is about 101.5.
		 S.JPERK=m.kg*c.JPERkgPERCelsius*Math.Log(T.K/Ti.K*T.K/Tf.K);

		 result +=Convert.ToString(S.JPERK);
		}
	}
}
