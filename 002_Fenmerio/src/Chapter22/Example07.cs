/*
 * Finds the entropy change for 0.03 kg taking a latent heat of 333e3 J/kg at 273 K: 0.03 × 333000
 * / 273 ≈ 36.6 J/K.
 */
namespace Fenmerio.Chapter22 {
	using Science;
	using static Science.Mathematics.Function;
	using Science.Physics.GeneralPhysics;
	
	
	public class Example07 {
		private string result;
		
		public Example07() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Mass m = new Mass();
			m.kg = 3e-2;
			Temperature t = new Temperature();
			t.K = 273;
			LatentHeat l = new LatentHeat();
			l.JPERkg = 333e3;
			Entropy e = new Entropy();
			e.JPERK = m.kg*l.JPERkg/t.K;
			result = result + System.Convert.ToString(e.JPERK) + "\r\n";
		}
	}
}
