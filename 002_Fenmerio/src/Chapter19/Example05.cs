/*
 * Converts 20 °C to kelvin and finds the moles of an ideal gas at 100 Pa in 1e-4 m³; with R ≈
 * 8.314 this is about 4.1e-6.
 */
namespace Fenmerio.Chapter19 {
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
			Temperature t = new Temperature();
			t.C = 20;
			// Must run before g.Temperature takes t.K.
			t.FindAbsoluteFromCelsius();
			Volume v = new Volume();
			v.mCUBE = 1e-4;
			Pressure p = new Pressure();
			p.Pa = 100;
			IdealGas g = new IdealGas();
			g.Temperature = t.K;
			g.Volume = v.mCUBE;
			g.Pressure = p.Pa;
			g.FindMole();
			result += Convert.ToString(g.Mole);
		}
	}
}
