/*
 * Builds a = 2i + 3j and b = 5i + 2j, then appends a's norm, b's norm and the magnitude of b*a,
 * each followed by two spaces, including a trailing pair.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
	public class Example03
	{
		public Example03()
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
			//Product of two vectors
			Vector a = 2.0*UnitVector.i + 3.0*UnitVector.j;
			Vector b = 5.0*UnitVector.i + 2.0*UnitVector.j;

			result += Convert.ToString(a.Norm) + "  ";
			result += Convert.ToString(b.Norm) + "  ";

			Scalar c;
			c = b * a;
			result += Convert.ToString(c.Magnitude) + "  ";
		}

		private String result;
	}
}
