/*
 * Divides each component of a=(3,4) and v=(−4,3) by its length 5, giving (0.6, 0.8) and (−0.8,
 * 0.6); the last line prints the expected v_ values for comparison.
 */
using Science.Mathematics.LinearAlgebra;

namespace SolreNix.Chapter01.Section2
{
	public class ExampleB
	{
		private string result;
		public ExampleB()
		{
		}

		public string Result { get { return result; } }
		public void Compute()
		{
			Vector a = new Vector(2);
			a[0] = 3;
			a[1] = 4;
			Vector a_ = new Vector(2);
			a_[0] = a[0]/a.Length;
			a_[1] = a[1]/a.Length;
			Vector v = new Vector(2);
			v[0] = -4;
			v[1] = 3;
			Vector v_ = new Vector(2);
			v_[0] = v[0]/v.Length;
			v_[1] = v[1]/v.Length;
			result += a_[0].ToString() + "   " + a_[1].ToString() + "\r\n";
			result += v_[0].ToString() + "   " + v_[1].ToString() + "\r\n";
			result += (-0.8).ToString() + "   " + 0.6.ToString() + "\r\n";
		}
	}
}
