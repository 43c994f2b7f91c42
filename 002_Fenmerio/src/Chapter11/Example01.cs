/*
 * Evaluates the Vector % operator on two planar vectors, a = (2, 3, 0) and b = (−1, 2, 0), in both
 * orders. It then evaluates it again on vectors built by scaling and adding UnitVector.i and
 * UnitVector.j with the same coefficients as a and b. Each result's X, Y and Z go into Result
 * separated by two spaces, giving nine numbers on one line.
 */
using System;
using Science;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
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

		public void  Compute()
		{
			Vector a = new Vector();
			a.X = 2.0;
			a.Y = 3.0;
			a.Z = 0.0;
			Vector b = new Vector();
			b.X = -1.0;
			b.Y = 2.0;
			b.Z = 0.0;
			Vector x;
			x = a % b;
			result = result + Convert.ToString(x.X) + "  ";
			result = result + Convert.ToString(x.Y) + "  ";
			result = result + Convert.ToString(x.Z) + "  ";
			x = b % a;
			result = result + Convert.ToString(x.X) + "  ";
			result = result + Convert.ToString(x.Y) + "  ";
			result = result + Convert.ToString(x.Z) + "  ";
			Vector aa = 2.0*UnitVector.i + 3.0*UnitVector.j;
			Vector bb = -1.0*UnitVector.i + 2.0*UnitVector.j;
			Vector cc;
			cc = aa % bb;
			result = result + Convert.ToString(cc.X) + "  ";
            result = result + Convert.ToString(cc.Y) + "  ";
			result = result + Convert.ToString(cc.Z) + "  ";
		}
	}
}
