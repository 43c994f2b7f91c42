/*
 * Builds a nucleus with mass number 226 and 88 protons, derives its 138 neutrons, alpha-decays it,
 * and prints the product's atomic number, which should be 86.
 */
namespace Fenmerio.Chapter44 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example08 {
		private string result;
		
		public Example08() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Decay d = new Decay();
			Nucleus ra = new Nucleus();
			ra.MassNumber = 226;
			ra.AtomicNumber = 88;
			ra.NeutronNumber = ra.MassNumber - ra.AtomicNumber;
			
			Nucleus v = Decay.AlphaDecay(ra);
			
			result += Convert.ToString(v.AtomicNumber);
		}
	}
}
