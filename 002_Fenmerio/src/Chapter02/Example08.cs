/*
 * Finds the roots of 45 + 45t - 1.5t², whose coefficients are set for powers 0, 1 and 2, and
 * prints each root as its real and imaginary parts.
 */
namespace Fenmerio.Chapter02 {
	using Science;
	using Science.Mathematics.Calculus;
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
			Science.Mathematics.Calculus.PolynomialFunction pnp = new Science.Mathematics.Calculus.PolynomialFunction();
			pnp.MaximumPower = 2;
			pnp.Which = 0;
			pnp.Coefficient = 45.0d;
			pnp.Which = 1;
			pnp.Coefficient = 45.0d;
			pnp.Which = 2;
			pnp.Coefficient = -1.5d;
			// The quadratic formula gives t = 15 ± √255, about 30.97 and -0.97, so both imaginary
			// parts should be zero; Root needs at least two entries for the reads below.
			pnp.FindRoot();
			result = result +  Convert.ToString(pnp.Root[0].Real) + "  +i " + Convert.ToString(pnp.Root[0].Imaginary) + "\r\n";
			result = result +  Convert.ToString(pnp.Root[1].Real) + "  +i " + Convert.ToString(pnp.Root[1].Imaginary) + "\r\n";
		}
	}
}
