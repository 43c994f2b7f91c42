/*
 * Stores √54.7945… / 2π as a frequency and prints it: about 7.402 / 6.283 ≈ 1.178 Hz.
 */
namespace Fenmerio.Chapter15 {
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
			Frequency f = new Frequency();
			f.Hz = System.Math.Sqrt(54.794520547945204)/2/3.1415926535897931;
			result += Convert.ToString(f.Hz);
		}
	}
}
