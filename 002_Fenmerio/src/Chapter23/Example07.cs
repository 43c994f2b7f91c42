/*
 * Numerically integrates ke·ρ/x² from a to a + l and prints it above the closed form ke·Q/(a(l+a))
 * so that the two lines can be compared.
 */
namespace Fenmerio.Chapter23 {
	using Science;
	using Science.Mathematics.Calculus;
	using static Science.Mathematics.Function;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example07 {
		private string result;
		
		private double rho;
		
		private double ke = Constant.CoulombConstant;
		
		private double Q = 10;
		
		private double l = 2;
		
		private double a = 3;
		
		public Example07() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			// Must be set before i.Compute because func reads it: 10/2 = 5.
			rho = Q/l;
			DoubleToDouble f = new DoubleToDouble(this.func);
			Integration1D i = new Integration1D(f);
			i.From = a;
			i.To = l + a;
			i.Compute();
			result = result + Convert.ToString(i.Result) +"\r\n";
			// 10/(3·5) = 2/3 of ke, the same as 5·(1/3 - 1/5).
			result = result + Convert.ToString(ke*Q/a/(l+a)) +"\r\n";
		}
		
		private double func(double x) {
			return ke*rho/x/x;
		}
	}
}
