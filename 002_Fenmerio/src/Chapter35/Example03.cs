using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter35
{
	/// <summary>
	/// Example 35.3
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
			Optics optics = new Optics();
			// Angles are given in degrees and converted to radians before solving.
			optics.AngleOfIncidence = Constant.RadianPerDegree*40.0;
			optics.AngleOfRefraction = Constant.RadianPerDegree*26.0;
			optics.IndexOfRefractionForMedium1 = 1;
			// Snell's law with medium 1 index set to one; all three inputs must be set first.
			optics.FindIndexOfRefractionForMedium2();
			result += Convert.ToString(optics.IndexOfRefractionForMedium2);
		}
	}
}
