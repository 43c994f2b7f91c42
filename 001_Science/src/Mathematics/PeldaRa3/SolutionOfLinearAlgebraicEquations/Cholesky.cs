namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations {
	using System;

	/// <summary>
	/// Constructor takes as input the symmetric positive-definite matrix a and replaces it by
	/// its lower triangular Cholesky factor L. solve(b, x) returns x as the solution of A.x=b.
	/// elsolve(b, y) returns y as the solution of L.y=b. elmult(y, b) returns b=L.y.
	/// </summary>
	public class Cholesky {
		private int n;
		private double [,] el;

		public double [,] LowerTriangularMatrix { get {return el;} }

		/// <summary>
		/// Overwrites the caller's array a; the returned factor shares that storage.
		/// </summary>
		public Cholesky (double [,] a) {
			n=a.GetLength(0);
			el=a;
			for (int i=0;i<n;i++) {
				for (int j=i;j<n;j++) {
					double sum=el[i,j];
					for (int k=i-1;k>=0;k--) sum -=el[i,k]*el[j,k];
					if (i==j) {
						// A pivot at or below zero means a is not positive definite. A
						// message box is shown and the exception is passed to the caller.
						if (sum<=0.0f) {
							try {
								throw new Exception();
							}
							catch (Exception) {
								System.Windows.Forms.MessageBox.Show("Cholesky failed",
									"Invalid method", System.Windows.Forms.MessageBoxButtons.OK, 
									System.Windows.Forms.MessageBoxIcon.Error);
								throw;
							}
						}
						el[i,i]=(Math.Sqrt(sum));
					} else el[j,i]=sum/el[i,i];
				}
			}
			// Zeroes the upper triangle so el is exactly L.
			for (int i=0;i<n;i++) for (int j=0;j<i;j++) el[j,i]=0.0f;
		}

		public void solve(double [] b, double [] x) {
			int i, k;
			double sum;
			for (i=0;i<n;i++) {
				sum=b[i];
				for (k=i-1;k>=0;k--) sum -=el[i,k]*x[k];
				x[i]=sum/el[i,i];
			}
			// Back-substitution with L transpose, reading el[k,i] instead of forming the
			// transpose.
			for (i=n-1;i>=0;i--) {
				sum=x[i];
				for (k=i+1;k<n;k++) sum-=el[k,i]*x[k];
				x[i]=sum/el[i,i];
			}
		}

		public void elmult(double [] y, double [] b) {
			for (int i=0;i<n;i++) {
				b[i]=0.0f;
				for (int j=0;j<=i;j++) b[i]+=el[i,j]*y[j];
			}
		}

		public void elsolve(double [] b, double [] y) {
			for (int i=0;i<n;i++) {
				int j;
				double sum=b[i];
				for (j=0;j<i;j++) sum-=el[i,j]*y[j];
				y[i]=sum/el[i,i];
			}
		}

		/// <summary>
		/// First pass writes the inverse of L into the upper triangle of ainv; second pass forms
		/// the full inverse of A and mirrors it so ainv is symmetric.
		/// </summary>
		public void inverse(double [,] ainv) {
			int j,k,i;
			double sum;
			for (i=0;i<n;i++) {
				for (j=0;j<=i;j++) {
					sum = (i==j ? 1.0f : 0.0f);
					for (k=i-1;k>=j;k--) sum -=el[i,k]*ainv[j,k];
					ainv[j,i]=sum/el[i,i];
				}
			}
			for (i=n-1;i>=0;i--) {
				for (j=0;j<=i;j++) {
					sum = (i<j ? 0.0f : ainv[j,i]);
					for (k=i+1;k<n;k++) sum -=el[k,i]*ainv[j,k];
					ainv[i,j]=ainv[j,i]=sum/el[i,i];
				}
			}
		}		

		/// <summary>
		/// Since det A = (prod L_ii)^2, the result is twice the sum of logs, which avoids overflow.
		/// </summary>
		public double logdet() {
			double sum=0.0f;
			for (int i=0;i<n;i++) sum +=Math.Log(el[i,i]);
			return 2.0f*sum;
		}
	}
}
