/*
 * Finds the minimum resolvable angle for 0.589 µm light through a 9 mm circular aperture; 1.22λ/D
 * gives about 7.98e-5 rad.
 */
namespace Fenmerio.Chapter38 {
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example03 {
		private string result;
		
		public Example03() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Optics o = new Optics();
			o.WaveLength = 0.589e-6;
			o.DiameterOfAperture = 9e-3;
			o.ResolutionOfCircularAperture();
			result = result +  Convert.ToString(o.MinimumAngleOfResolution) + "\r\n";
		}
	}
}
