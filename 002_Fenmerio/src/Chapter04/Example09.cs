/*
 * Adds accelerations of 0.3 along X and -0.072 along Y, then prints the magnitude (≈ 0.309) and
 * the angle from X in degrees (≈ -13.5).
 */
namespace Fenmerio.Chapter04 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example09 {
		private string result;
		
		public Example09() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Acceleration ax = new Acceleration();
			ax.X = 3e-1;
			Acceleration ay = new Acceleration();
			ay.Y = -0.072;
			Vector a = ax + ay;
			result += Convert.ToString(a.Norm);
			// Atan of Y/X gives the right quadrant only while X is positive, as it is here.
			result = result + "    " + Convert.ToString(System.Math.Atan( a.Y/ a.X)*180/3.1415926535897931d);
		}
	}
}
