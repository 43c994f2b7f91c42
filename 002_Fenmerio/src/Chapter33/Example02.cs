using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter33
{
	/// <summary>
	/// Example 33.2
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
			Frequency f = new Frequency(); f.Hz = 60;
			ElectricPotentialDifference V = new ElectricPotentialDifference(); V.V = 150;
			Inductance L = new Inductance(); L.H = 0.025;

			// Inductive reactance 2πfL, about 9.42 ohms for 60 Hz and 0.025 H.
			double XC = L.Reactance(f);// reactance
			result += Convert.ToString(XC);

			ElectricCurrent i = new ElectricCurrent();
			// Current amplitude is voltage over reactance.
			i.A = V.V/XC;
			result += "    " + Convert.ToString(i.A);
		}
	}
}
