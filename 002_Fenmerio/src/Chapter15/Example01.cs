/*
 * Runs simple harmonic motion with amplitude 4, angular frequency π and phase π/4. It prints the
 * derived frequency and period, the state at t = 1 s, the maximum speed and acceleration, and the
 * displacement from 0 to 1 s, with groups tagged (A), (C), (D) and (E).
 */
namespace Fenmerio.Chapter15 {
	using System;
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	public class Example01 {
		private string result;
		
		public Example01() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			SimpleHarmonicMotion s = new SimpleHarmonicMotion();
			s.Amplitude = 4;
			s.AngularFrequency = 3.1415926535897931d;
			s.PhaseConstant = 3.1415926535897931d/4;
			result = result + "(A)" + Convert.ToString(s.Amplitude) + "\r\n";
			// The frequency must be derived before FindPeriodFromFrequency reads it; with ω = π
			// these give 0.5 Hz and 2 s.
			s.FindFrequencyFromAngularFrequency();
			result = result + Convert.ToString(s.Frequency) + "\r\n";
			s.FindPeriodFromFrequency();
			result = result + Convert.ToString(s.Period) + "\r\n";
			Time t1 = new Time();
			t1.s = 1;
			result = result + "(C)" + Convert.ToString(s.Position(t1)) + "\r\n";
			result = result + Convert.ToString(s.Velocity(t1)) + "\r\n";
			result = result + Convert.ToString(s.Acceleration(t1)) + "\r\n";
			result = result + "(D)" + Convert.ToString(s.VelocityMaximum) + "\r\n";
			result = result + Convert.ToString(s.AccelerationMaximum) + "\r\n";
			Time t0 = new Time();
			t0.s = 0;
			// A difference of two Position values, not a distance travelled.
			result = result + "(E)" + Convert.ToString(s.Position(t1) - s.Position(t0)) + "\r\n";
		}
	}
}
