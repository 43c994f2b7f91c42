namespace Science.Mathematics.VectorCalculus {
	/// <summary>
	/// <para>Gradient package computes the partial derivatives of function concerned.  It could compute the gradient with
	/// how many dimension you want to compute.  Just set argument's array size of how many dimension you want to have.</para>
	/// </summary>
	public class Gradient {
		private Function.ToLastType<double[], double> func;
		private double[] res; // resullt array
		private double[] at1; // value at which partial derivative is computed
		private int n;
		
		///<summary>
		///<para>Constructs a Gradient object with function whose gradient is computed, and value at which computed.</para>
		///</summary>
		public Gradient(Function.ToLastType<double[], double> f, double[] x) {			
			// n is fixed at construction, so an At array of a different length later does not
			// resize res.
			n = x.Length;
			func = f;
			res = new double[n];
			at1 = x;
		}
		///<summary>
		///<para>Sets the value at which gradient is computed.</para>
		///</summary>
		public double[] At {
			set { at1 = value; }
		}
		///<summary>
		///<para>Compute gradient.</para>
		///</summary>
		public void Compute() {
			PartialDerivative pD = new PartialDerivative(func, at1);
			for (int j = 0; j < n; j++) {
				pD.WithRespectTo = j;
				pD.Compute();
				// res is the same array on every call, so a caller holding Result sees it
				// overwritten by the next Compute.
				res[j] = pD.Result;
			}
		}
		///<summary>
		///<para>Returns the result array of gradient.</para>
		///</summary>
		public double[] Result {
			get { return res; }
		}
	}
}
