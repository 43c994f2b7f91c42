/*
 * Builds a Momentum from 0.05 kg moving at 40 along X (product 2), passes it to
 * QuantumPhysics.deBroglieWavelength, and appends the returned value.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter40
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
         Mass m = new Mass();
         m.kg=0.05;
         Velocity v = new Velocity();
		 v.X=40.0;
         Momentum p = new Momentum(m,v);
         double lambda=QuantumPhysics.deBroglieWavelength(p);
         result += Convert.ToString(lambda);
		}
	}
}
