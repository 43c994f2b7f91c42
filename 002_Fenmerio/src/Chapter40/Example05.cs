/*
 * Computes the de Broglie wavelength from an electron's momentum at 1e7 m/s; h/(mv) ≈
 * 6.63e-34/9.11e-24 ≈ 7.3e-11 m.
 */
namespace Fenmerio.Chapter40 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example05 {
		private string result;
		
		public Example05() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Mass m = new Mass();
			m.kg = Constant.ElectronMass;
			Velocity v = new Velocity();
			v.X = 1e7;
			Momentum p = new Momentum(m, v);
			double w = QuantumPhysics.deBroglieWavelength(p);
			result += Convert.ToString(w);
		}
	}
}
