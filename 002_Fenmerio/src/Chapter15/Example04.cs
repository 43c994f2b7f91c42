/*
 * Models a 0.5 kg mass on a spring of constant 20 with amplitude 0.03. It writes the total energy,
 * the maximum speed, and the speed, kinetic energy and potential energy at one chosen time.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter15
{
	/// <summary>
	/// Example 15.4
	/// </summary>
	public class Example04
	{
		private string result;

		public Example04 ()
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

			oscillator.Mass = 0.5;
			oscillator.SpringForceConstant = 20;
			oscillator.Amplitude = 0.03;
			result += Convert.ToString(oscillator.TotalEnergy) + "\r\n";

			// Must run before VelocityMaximum and AngularFrequency are read, because angular
			// frequency is never set directly. Here it is √(20/0.5) ≈ 6.32.
			oscillator.FindAngularFrequencyOfMassSpringSystem();
			result += Convert.ToString(oscillator.VelocityMaximum) + "\r\n";

			Time t = new Time();
			// The time is chosen so that ω·t = acos(2/3).
			t.s = Math.Acos(0.6666666666666667)/oscillator.AngularFrequency;
			result += Convert.ToString(oscillator.Velocity(t)) + "\r\n";
			result += Convert.ToString(oscillator.KineticEnergy(t)) + "\r\n";
			result += Convert.ToString(oscillator.PotentialEnergy(t)) + "\r\n";
		}
	}
}
