/*
 * Builds a = 2i + 3j and b = -1i + 2j and appends the magnitude of their product. It then appends
 * the angle between them in degrees, taken as the arccos of that magnitude over both norms.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
	public class Example02
	{
		public Example02()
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
			Vector b = -1.0*UnitVector.i + 2.0*UnitVector.j;
			
			Scalar c;
			c = a * b;
			result += Convert.ToString(c.Magnitude);
			double theta = Math.Acos(((a*b).Magnitude)/a.Norm/b.Norm)*180.0/Math.PI;
			result += "   " + Convert.ToString(theta);
		}

		private String result;
	}
}
