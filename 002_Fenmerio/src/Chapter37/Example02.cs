/*
 * Finds the third-order fringe position in a double-slit setup for two wavelengths, reusing one
 * Optics object, so FindFringeInYoungExperiment is run again after WaveLength changes.
 */
namespace Fenmerio.Chapter37 {
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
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
			Optics o = new Optics();
			o.DistanceOfSlitSeperation = 25e-6;
			o.DistanceToScreen = 1.5;
			o.OrderNumber = 3;
			o.WaveLength = 0.43e-6;
			o.FindFringeInYoungExperiment();
			result = result +  Convert.ToString(o.DistanceOfFringe) + "\r\n";
			// From y = mλL/d the two values are about 0.0774 m and 0.0918 m.
			o.WaveLength = 0.51e-6;
			o.FindFringeInYoungExperiment();
			result = result + Convert.ToString(o.DistanceOfFringe) + "\r\n";
		}
	}
}
