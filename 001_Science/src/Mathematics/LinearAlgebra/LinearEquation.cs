/*
 * Solves A x = b by LU decomposition. The constructor copies A and b, and Solve replaces the
 * copied right-hand side with the solution.
 */
using Science.Mathematics;

namespace Science.Mathematics.LinearAlgebra
{
	public class LinearEquation
	{
		double [] s;
		double [,] a;

		public LinearEquation(){}
		public LinearEquation(Matrix A, Vector b)
		{
			s = new double[b.Size];
			for(int i=0; i<b.Size; i++) s[i] = b[i];
			a = new double[A.SizeOfRow,A.SizeOfColumn];
			for(int i=0; i<A.SizeOfRow; i++){
				for(int j=0; j<A.SizeOfColumn; j++) a[i,j] = A[i,j];
			}
		}

		public void Solve()
		{
			Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations.LUdcmp ludcmp = new Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations.LUdcmp(a);
			// Input and output share one array, so Solution returns b before Solve and x after.
			ludcmp.solve(s,s);
		}
		public double [] Solution{
			get{
				return s;
			}
		}

	}

	class KrylovSubspace
	{

		public KrylovSubspace(){}
		
	}
}
