/*
 * Computes the scattered wavelength for 2e-10 m deflected by 45°; 2e-10 + 2.43e-12·(1 − cos 45°) ≈
 * 2.007e-10 m.
 */
namespace Fenmerio.Chapter40 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example04 {
		private string result;
		
		public Example04() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Length l0 = new Length();
			l0.m = 2e-10;
			Angle theta = new Angle();
			theta.rad = System.Math.PI/4;
			double l = QuantumPhysics.ScatteredWavelengthInComptonEffect(l0, theta);
			result += Convert.ToString(l);
		}
	}
}
