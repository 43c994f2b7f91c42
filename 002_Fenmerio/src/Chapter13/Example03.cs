using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter13
{
	/// <summary>
	/// Example 13.3
	/// </summary>
	public class Example03
	{
		private string result;

		public Example03 ()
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
			double r = Gravitation.RadiusOfEarth;
			Mass M = new Mass();


			// Earth's mass follows from g = GM/r², so M = g r²/G.
			M.kg = Constant.AccelerationOfGravity*r*r/Gravitation.Constant;

			Volume V = new Volume();
			// Volume of a sphere of the Earth's radius, giving the mean density when divided into
			// M.
			V.mCUBE = Constant.Four_Pi_Over3*r*r*r;
			Density rho = new Density(M, V);
			result += Convert.ToString(rho.kgPERmCUBE);

		}
	}
}
