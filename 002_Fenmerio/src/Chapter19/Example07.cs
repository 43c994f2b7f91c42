using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter19
{
	/// <summary>
	/// Example 19.7
	/// </summary>
	public class Example07
	{
		private string result;

		public Example07 ()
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
			// define initial state
			Temperature T1 = new Temperature();
			T1.C = 22;
			// Kelvin values are needed because the gas law ratio fails with Celsius.
			T1.FindAbsoluteFromCelsius();
			Volume V1 = new Volume();
			V1.mCUBE = 0.000125;// ml to mCUBE
			Pressure P1 = new Pressure();
			P1.Pa = 202000;// Pa

			// define final state
			Temperature T2 = new Temperature();
			T2.C = 195;
			T2.FindAbsoluteFromCelsius();
			Volume V2 = new Volume();
			V2.mCUBE = 0.000125;
			Pressure P2 = new Pressure();
			// Ideal gas with P V / T held constant; equal volumes make P2 = P1*T2/T1.
			P2.Pa = P1.Pa*V1.mCUBE/T1.K*T2.K/V2.mCUBE;

			result += Convert.ToString(P2.Pa);
		}
	}
}
