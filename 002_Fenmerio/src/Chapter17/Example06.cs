/*
 * Finds the observed frequency of a 1400 Hz source in a medium with speed 1533, first with speeds
 * 8 and 9 and then with both signs flipped. Each result goes on its own line.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter17
{
	/// <summary>
	/// Example 17.6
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
			Sound sound = new Sound();
			sound.TypicalSpeed = 1533;

			Frequency f = new Frequency();
			f.Hz = 1400;

			Speed vR = new Speed();
			vR.mPERs = 8;

			Frequency fO = new Frequency();
			fO.VariableQ = true;

			Speed vS = new Speed();
			vS.mPERs = 9;

			sound.DopplerEffect(f, vR, fO, vS);

			result += Convert.ToString(fO.Hz) + "\r\n";

			// Both calls share the same Speed and Frequency objects, so the first value is written
			// out before these assignments overwrite them.
			vR.mPERs = -8;
			vS.mPERs = -9;

			sound.DopplerEffect(f, vR, fO, vS);

			result += Convert.ToString(fO.Hz);
		}
	}
}
