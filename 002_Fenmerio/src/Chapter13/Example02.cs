using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter13
{
	/// <summary>
	/// Example 13.2
	/// </summary>
	public class Example02
	{
		private string result;

		public Example02 ()
		{

		}

		/// <summary>
		/// Computed result
		/// </summary>
		public string Result
		{
			get
			{return result;}
		}

		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{
			double h = 350000;// height
			double r = 6.3781e6;
			// Speed scales with the inverse square of distance from the Earth's centre.
			double v = 4.22e6*r*r/(r+h)/(r+h); // speed of satellite

			result += Convert.ToString(v);		// compute result
		}
	}
}
