/*
 * Applies length contraction to 120 m moving at 0.99 of the speed of light; 120·√(1 − 0.99²) ≈
 * 16.9 m is expected.
 */
namespace Fenmerio.Chapter39 {
	using Science;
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
			Length L0 = new Length();
			L0.m = 120;
			Velocity v = new Velocity();
			v.X = 0.99*Constant.SpeedOfLightInVacuum;
			
			Length L = Relativity.LengthContraction(L0,v);
			
			result = result +  Convert.ToString(L.m) + "\r\n";
		}
	}
}
