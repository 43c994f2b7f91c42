/*
 * Builds a capacitance from a plate area of 2e-4 m² and a spacing of 1e-3 m, an area-to-gap ratio
 * of 0.2 m, and appends its value in farads.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter26
{
	public class Example01
	{
		public Example01()
		{
		}

		public String Result
		{
			get
			{				
				return result;
			}
		}

		public void Compute()
		{
            //Problem 03
            Area S = new Area();
            S.mSQUARE = 2e-4;
            Length d = new Length();
            d.m = 1e-3;

            Capacitance C = new Capacitance(S, d);

            result += Convert.ToString(C.F);
		}

		private String result;
	}
}
