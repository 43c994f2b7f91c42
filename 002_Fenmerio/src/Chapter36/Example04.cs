using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter36
{
	/// <summary>
	/// Example 36.4
	/// </summary>
	public class Example04
	{
		private string result;

		public Example04()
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
			Mirror m = new Mirror();
			m.FocalLength = 0.1;
			m.ObjectDistance = 0.25;
			// Image distance is found from focal length and object distance, which must both be
			// set first.
			m.FindImageDistance();
			result = result + Convert.ToString(m.ImageDistance) + "\r\n";
		}
	}
}
