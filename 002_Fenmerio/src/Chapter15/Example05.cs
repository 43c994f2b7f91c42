/*
 * Gives an oscillator amplitude 3, angular frequency 8 and a phase constant of −acos(2/3), about
 * −0.841 rad. It writes that phase and the maximum speed and acceleration.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter15
{
	/// <summary>
	/// Example 15.5
	/// </summary>
	public class Example05
	{
		private string result;

		public Example05 ()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
		public string Result
		{
			get
			{
				return result;
			}
		}

		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{
			SimpleHarmonicMotion oscillator = new SimpleHarmonicMotion();

			oscillator.Amplitude = 3;
			oscillator.AngularFrequency = 8;
			oscillator.PhaseConstant = -Math.Acos(2.0/3.0);
			result += Convert.ToString(oscillator.PhaseConstant) + "\r\n";


			// If these are ω·A and ω²·A, they come to 24 and 192.
			result += Convert.ToString(oscillator.VelocityMaximum) + "\r\n";
			result += Convert.ToString(oscillator.AccelerationMaximum) + "\r\n";
		}
	}
}
