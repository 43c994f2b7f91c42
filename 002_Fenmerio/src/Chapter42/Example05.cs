/*
 * Integrates the radial density 4πx²ψ(x)² from 0 to the hydrogen radius and prints one minus that
 * integral, the probability of lying farther out.
 */
namespace Fenmerio.Chapter42 {
	using Science;
	using Science.Mathematics.Calculus;
	using static Science.Mathematics.Function;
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
			Hydrogen h = new Hydrogen();
			DoubleToDouble f = new DoubleToDouble(this.Prob);
			Integration1D v = new Integration1D(f);
			
			v.From = 0;
			// The upper limit and the wave function's argument must use the same length unit.
			v.To = h.HydrogenRadiusNanoMeter;
			v.Compute();
			
			result = result + System.Convert.ToString(1 - v.Result) + "\r\n";
		}
		
		private double Prob(double x) {
			// A new Hydrogen is built on every integrand call.
			Hydrogen h = new Hydrogen();
			DoubleToDouble f = h.GroundStateWaveFunction;
			double r = 4*3.1415926535897931d*x*x*f(x)*f(x);
			
			return r;
		}
	}
}
