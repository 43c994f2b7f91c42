/*
 * Converts 22 °C on T1 to kelvin, then scales T1.K by (P2·V1)/(P1·SQUARE) using fixed literals to
 * get T2.K, which alone is appended to Result.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter19
{
	public class Example06
	{
		string result;

		public Example06()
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
		 Temperature T1=new Temperature();
		 T1.C=22.0;
		 // T1.K is read further down, so this conversion has to run first.
		 T1.FindAbsoluteFromCelsius();
		 Volume SQUARE=new Volume();
		 SQUARE.mCUBE=1.885714285714286;
         Pressure P1=new Pressure();
         P1.Pa=101300.0;
		 Temperature T2=new Temperature();
		 Volume V1=new Volume();
		 V1.mCUBE=0.010;
         Pressure P2=new Pressure();
		 P2.Pa=2.0673469387755103E7;
		 T2.K=P2.Pa*V1.mCUBE/P1.Pa/SQUARE.mCUBE*T1.K;
		 result+=Convert.ToString(T2.K);
		}
	}
}
