using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter18
{
	/// <summary>
	/// Example 18.6
	/// </summary>
	public class Example06
	{
		private string result;

		public Example06 ()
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
			double v = 343;// speed of sound wave
			double p = 1.23;// length of tube

			// resonant frequencies for TUBE OPEN AT BOTH ENDS
			result += Convert.ToString(v/2/p*1) + "\r\n";
			result += Convert.ToString(v/2/p*2) + "\r\n";
			result += Convert.ToString(v/2/p*3) + "\r\n";
			// resonant frequencies for TUBE OPEN AT ONLY ONE END
			result += Convert.ToString(v/4/p*1) + "\r\n";
			result += Convert.ToString(v/4/p*3) + "\r\n";
			result += Convert.ToString(v/4/p*5) + "\r\n";
			// Number of fundamental cycles fitting into 19980.
			double l = 19980/(v/2.0/p*1);
			result += Convert.ToString(l) + "\r\n";
		}
	}
}
