/*
 * Gets the heat for 1 kg at a latent heat of 2.09e4 J/kg, divides it by a 10 W power, and prints
 * the time: 2090 s.
 */
namespace Fenmerio.Chapter20 {
	using System;
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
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
			m.kg = 1;
			LatentHeat l = new LatentHeat();
			l.JPERkg = 2.09e4;
			Heat q = new Heat(m, l);
			Power p = new Power();
			p.W = 10;
			double t = q.J/p.W;
			result += Convert.ToString(t);
		}
	}
}
