using Science.Mathematics;
using Science.Mathematics.LinearAlgebra;

namespace Science.Mathematics.VectorCalculus {
	/// <summary>
	/// <para>Hessian class computes 2nd-order gradient, Hessian, using Iterated Partial Derivatives.</para>
	/// </summary>
	public class Hessian	{
		private Function.ToLastType<double[], double> dela; // function concerned
		private double[] at; // value at which to compute
		private Matrix ma; // matrix
		private double[] h; // small deviations
		private double result;
		
		///<summary>
		///<para>Constructs a Hessian object with function conerned, value at which to compute, and small deviations
		///from value at argument.   Also sets a matrix with same size of n of array of value at argument.</para>
		///</summary>
		public Hessian(Function.ToLastType<double[], double> func, double[] at, double[] smallDeviation) {
			dela = func;
			this.at = at;
			h = smallDeviation;
			// The matrix size is fixed here, so changing At to a different length without
			// rebuilding leaves a mismatched matrix.
			ma = new Matrix(at.Length, at.Length);
		}
		
		///<summary>
		///<para>Computes result using Hessian method.</para>
		///</summary>
		public void Compute() {
			int n = at.Length;
			double temp = 0.0d; // temporary holder
			IteratedPartialDerivative iterateC = new IteratedPartialDerivative(dela, at);
			
			for (int i = 0; i < n; i++) {
				for (int j = 0; j < n; j++) {
					iterateC.WithRespectToFirst = i;
					iterateC.WithRespectToSecond = j;
					
					iterateC.Compute();
					ma[i,j] = iterateC.Result;
					// Result is the quadratic term ½ hᵀHh. Both orders of (i,j) are visited, so
					// the full matrix is used.
					temp += 0.5 * h[i] * ma[i,j] * h[j];
				}
			}
			result = temp;
		}
		///<summary>
		///<para>Sets value at which to be computed.</para>
		///</summary>
		public double[] At {
			set { at = value;}
		}
		///<summary>
		///<para>Returns hessian matrix computed.</para>
		///</summary>
		public Matrix Matrix {
			get { return ma;}
		}
		///<summary>
		///<para>Sets small deviations from values at argument.</para>
		///</summary>
		public double[] SmallDeviation {
			set { h = value;}
		}
		///<summary>
		///<para>Returns result.</para>
		///</summary>
		public double Result {
			get { return result;}
		}		
	}
}
