namespace Science.Mathematics.VectorCalculus {
	/// <summary>
	/// <para>TaylorFormula package computes the result using taylor formula from results from partial derivatives, iterated
	/// partial derivatives and small deviation from the values at argument.</para>
	/// </summary>
	public class TaylorFormula {
		private Function.ToLastType<double[], double> dela; // function concered
		private double result;
		private double[] at; // value at which taylor formula is computed
		private double[] h; // small deviation of argument
		
		///<summary>
		///<para>Constructs a TaylorFormula object with function to be estimated using taylor formula,
		///value at which taylor formula is computed, and small deviation from the values at argument.</para>
		///</summary>
		public TaylorFormula(Function.ToLastType<double[], double> func, double[] at, double[] smallDeviation) {
			dela = func;
			this.at = at;
			h = smallDeviation;
		}
		
		///<summary>
		///<para>Computes the estimation using taylor formula.</para>
		///</summary>
		public void Compute() {
			//			first partial derivative
			PartialDerivative delaPartial = new PartialDerivative(dela, at);
			
			// This is the second-order expansion f(a+h) ≈ f(a) + Σ ∂ᵢf hᵢ + ½ Σᵢⱼ hᵢ ∂ᵢ∂ⱼf hⱼ. h
			// must be at least as long as at.
			int n = at.Length;
			double temp = 0.0d; // temporary holder
			temp += dela.Invoke(at); // i = 0 term of summation
			
			for (int i = 0; i < n; i++) {
				delaPartial.WithRespectTo = i;
				delaPartial.Compute();
				temp += delaPartial.Result * h[i];
			}
			
						//	second partial derivative
			IteratedPartialDerivative iteratedDelaPartial = new IteratedPartialDerivative(dela, at);
			
			// The sum runs over every pair (i,j) with both orders, so mixed terms are counted
			// twice at ½ each, which together gives the full mixed term.
			for (int i = 0; i < n; i++) {
				for (int j = 0; j < n; j++) {
					iteratedDelaPartial.WithRespectToFirst = i;
					iteratedDelaPartial.WithRespectToSecond = j;

					iteratedDelaPartial.Compute();
					temp += 0.5 * h[i] * iteratedDelaPartial.Result * h[j];
				}
			}
			
			
			result = temp;
		}
		///<summary>
		///<para>Sets value at which to be computed.</para>
		///</summary>
		public double[] At {
			set { at = value; }
		}
		///<summary>
		///<para>Sets small deviation of argument.</para>
		///</summary>
		public double[] SmallDeviation {
			set { h = value; }
		}
		///<summary>
		///<para>Returns result.</para>
		///</summary>
		public double Result {
			get { return result; }
		}
	}
}
