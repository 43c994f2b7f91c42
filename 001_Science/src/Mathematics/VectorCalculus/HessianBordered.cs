using Science.Mathematics;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using MatrixSquare = Science.Mathematics.LinearAlgebra.SquareMatrix;

namespace Science.Mathematics.VectorCalculus {
	/// <summary>
	/// <para>HessianBordered computes Hessian bordered matrix from constrained function's graident.</para>
	/// </summary>
	public class HessianBordered	{
		private Function.ToLastType<double[], double> f; //  function concerned
		private double[] x; // critical point
		private double lamb; // Lambda
		private Function.ToLastType<double[], double> g;
		private MatrixSquare ma; // limited Hessian matrix
		private double[] ds;
		
		///<summary>
		///<para>Constructs a HessianBordered object with a function, constraint, value of critical point,
		///and Lambda vector.  A matrix is also set up with proper order.</para>
		///</summary>
		public HessianBordered(Function.ToLastType<double[], double> function, Function.ToLastType<double[], double> constraint, double[] criticalPoint, double lambda) {
			f = function;
			g = constraint;
			x = criticalPoint;
			lamb = lambda;
			// The matrix has order n+1: row and column 0 hold the border, and the remaining block
			// holds the Hessian of f - λg.
			ma = new MatrixSquare(x.Length+1);
		}
		///<summary>
		///<para>Sets critical point.</para>
		///</summary>
		public double[] CriticalPoint {
			set { x = value;}
		}
		///<summary>
		///<para>Sets Lambda.</para>
		///</summary>
		public double Lambda {
			set { lamb = value;}
		}
		///<summary>
		///<para>Gives you Hessian Bordered matrix.   Please be sure that you have run the method you want to get results from before you run this method.</para>
		///</summary>
		public MatrixSquare Matrix {
			get { return ma; }
		}
		///<summary>
		///<para>Setting matrix with the function given.   Uses LU decomposition to compute sequence of determinants.</para>
		///</summary>
		public void FindDeterminants() {	
			
			Gradient gr = new Gradient(g, x);
			gr.Compute();
			
			for (int i = 0; i < x.Length; i++) {
				// The border is minus the constraint gradient, placed symmetrically in row 0 and
				// column 0; ma[0,0] is left as zero.
				ma[1+i, 0] = -gr.Result[i];
				ma[0, 1+i] = ma[1+i,0];
			}
			
			Function.ToLastType<double[], double> h = new Function.ToLastType<double[], double>(ht);		
			
			// These deviations are all zero, so only the Hessian matrix is used here and
			// hessian.Result is 0.
			double[] tempaT = new double[x.Length];
			
			Hessian hessian = new Hessian(h, x, tempaT);
			hessian.Compute();
			
			for (int i = 0; i < x.Length; i++) {
				// Only the upper triangle is read, and it is mirrored into the matrix so that it
				// stays symmetric.
				for (int j = i; j < x.Length; j++) {
					ma[1+i,1+j] = hessian.Matrix[i,j];
					ma[1+j,1+i] = hessian.Matrix[i,j];
				}
			}
			
			ds = new double [x.Length];
			
			// ds[i] is the determinant of the leading (i+2)×(i+2) principal minor. For n = 2,
			// these are the 2×2 minor and the full 3×3 matrix.
			for (int i = 0; i < x.Length; i++) {
				double [,] temp = new double [i+2, i+2];
				for (int j = 0; j < temp.GetLength(0); j++) {
					for (int k = 0; k < temp.GetLength(1); k++) {
						temp[j,k] = ma[j,k];
					}
				}
				LUdcmp lu = new LUdcmp(temp);
				ds[i] = lu.det();
			}
		}

		/// <summary>
		/// This is the Lagrangian f - λg, evaluated with the current lamb.
		/// </summary>
		private double ht(double[] cp) {
			return f.Invoke(cp) - lamb*g.Invoke(cp);
		}
		///<summary>
		///<para>Gives you determinants.   Please be sure that you have run the method you want to get results from before you run this method.</para>
		///</summary>
		public double[] Determinants {
			get { return ds; }
		}
		
	}
}
