/*
 * Describes a sinusoidal wave with amplitude 0.15 m, wavelength 0.4 m and frequency 8 Hz. It
 * prints the wave number, period, angular frequency, speed and phase in degrees, in that order.
 */
namespace Fenmerio.Chapter16 {
	using System;
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	public class Example02 {
		private string result;
		
		public Example02() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			SinusoidalWave s = new SinusoidalWave();
			s.Amplitude = 15e-2;
			s.WaveLength = 40e-2;
			s.Frequency = 8;
			// Amplitude/15e-2 is 1, so the phase is asin(1) = π/2 and prints as 90 degrees.
			s.PhaseConstant = System.Math.Asin(s.Amplitude/15e-2);
			s.FindWaveNumberFromWaveLength();
			result = result +  Convert.ToString(s.WaveNumber) + "\r\n";
			s.FindPeriodFromFrequency();
			result = result + Convert.ToString(s.Period) + "\r\n";
			s.FindAngularFrequencyFromFrequency();
			result = result +  Convert.ToString(s.AngularFrequency) + "\r\n";
			// Expected 0.4 m × 8 Hz = 3.2 m/s.
			s.FindSpeedFromWaveLengthFrequency();
			result = result + Convert.ToString(s.Speed) + "\r\n";
			result = result + Convert.ToString(s.PhaseConstant*180/3.1415926535897931d) + "\r\n";
		}
	}
}
