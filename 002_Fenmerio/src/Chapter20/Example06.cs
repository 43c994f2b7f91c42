/*
 * For 1 mol at 0 °C, prints the work of an isothermal change to 0.3 of the volume, then the heat
 * the first law gives for zero energy change, then a pressure-times-volume-change work.
 */
namespace Fenmerio.Chapter20 {
	using System;
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	public class Example06 {
		private string result;
		
		public Example06() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			IdealGas g = new IdealGas();
			g.Mole = 1;
			Temperature temp = new Temperature();
			temp.C = 0;
			temp.FindAbsoluteFromCelsius();
			g.Temperature = temp.K;
			Work w = new Work();
			// -8.314 × 273.15 × ln(1/0.3) ≈ -2734 J.
			w.J = -g.Mole*Constant.UniversalGasConstant*g.Temperature*System.Math.Log(1.0d/0.3d);
			result = result + Convert.ToString(w.J) + "\r\n";
			Energy e = new Energy();
			e.J = 0;
			Heat q = new Heat();
			// q is flagged and then read after the call, so ThermodynamicsFirstLaw is expected to
			// set q.J from w and e.
			q.VariableQ = true;
			FundamentalLaw.ThermodynamicsFirstLaw(q,w,e);
			result = result + Convert.ToString(q.J) + "\r\n";
			g.Volume = 0.01;
			g.FindPressure();
			// nRT/0.01 ≈ 2.27e5 Pa times a 0.007 m³ drop gives ≈ 1590 J.
			w.J = -g.Pressure*(-0.007);
			result = result + Convert.ToString(w.J) + "\r\n";
		}
	}
}
