/*
 * Builds a 1200 kg mass from 1000 kg/m³ and 1.2 m³, prints its weight in newtons, then prints that
 * weight divided by 4 as a pressure in pascals.
 */
namespace Fenmerio.Chapter14 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example01 {
		private string result;
		
		public Example01() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Volume v = new Volume();
			v.mCUBE = 1.2;
			Density d = new Density();
			d.kgPERmCUBE = 1000;
			Mass m = new Mass(d,v);
			Weight w = new Weight(m);
			result = result + Convert.ToString(w.N) + "\r\n";
			Pressure p = new Pressure();
			p.Pa = w.N/4;
			result += Convert.ToString(p.Pa);
		}
	}
}
