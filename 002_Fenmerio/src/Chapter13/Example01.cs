/*
 * Adds the two vectors that ForceOnSecondByFirst returns for the position pairs (r2, r1) and (r3,
 * r1), with every mass 0.3 kg and r1 given no coordinates. The sum is written to Result as X i + Y
 * j.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter13
{
	public class Example01
	{
		string result;

		public Example01()
		{
		}

		public string Result
		{
			get
			{
				return result;
			}
		}

		public void Compute()
		{
			Gravitation G = new Gravitation();

			Mass m = new Mass();
			m.kg = 0.3;

			Position r1 = new Position();
			
			Position r2 = new Position();
			r2.X = 0.0; 
			// Positions are given as hundredths, so 40/100 gives 0.4 and 30/100 gives 0.3.
			r2.Y = 40.0 / 100.0;
			Position r3 = new Position();
			r3.X = 30.0 / 100.0; 
			r3.Y = 0.0;

			Vector r12 = G.ForceOnSecondByFirst(m, r2, m, r1);
			Vector r13 = G.ForceOnSecondByFirst(m, r3, m, r1);
			Vector result1 = r12 + r13;

			result = result + Convert.ToString(result1.X) + "  i+";
			result = result + Convert.ToString(result1.Y) + "  j";
		}
	}
}
