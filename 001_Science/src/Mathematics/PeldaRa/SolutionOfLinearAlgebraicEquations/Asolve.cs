/*
 * Sets x[i] = b[i] / sa[i] for each of the n entries, copying b[i] where sa[i] is zero.
 */
namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations {
	class Asolve {
		public Asolve(){

		}

		public void asolve(ulong n, double[] b, double[] x, double[] sa){
			for(ulong i = 0; i < n; i++) x[i] = (sa[i] != 0.0) ? b[i]/sa[i] : b[i];
		}
	}

}
