/*
 * Checks the Schwarz and triangle inequalities for a=(3,4) and v=(4,3): the dot product 24 is
 * compared with 25, |a+v|≈9.9 with 10, and then 24/25 is printed beside the literal 0.96.
 */
using System;
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter01.Section2
{
	public class ExampleA
	{
		private string result;
		public ExampleA()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			Vector a = new Vector(2);
			a[0] = 3;
			a[1] = 4;
			Vector v = new Vector(2);
			v[0] = 4;
			v[1] = 3;
			result += Math.Abs(a*v).ToString() + " < " + (a.Length*v.Length).ToString() + "\r\n";
			result += (a+v).Length.ToString() + " < " + (a.Length+v.Length).ToString() + "\r\n";
			result += (a*v/a.Length/v.Length).ToString() + "\r\n";
			result += 0.96.ToString() + "\r\n";
		}
	}
}
