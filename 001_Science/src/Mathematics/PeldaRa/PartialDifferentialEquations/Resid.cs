namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	class Resid
	{
		public Resid(){
		}

		/// <summary>
		/// Sets res to rhs minus the five-point Laplacian of u on an n by n grid with spacing
		/// 1/(n-1), where n = 5 gives h2i = 16, and zeroes the boundary rows and columns.
		/// </summary>
		public void resid(double[,] res, double[,] u, double[,] rhs, int n){
			int ich, jch;
			double h = 1.0/(n-1);
			double h2i = 1.0/(h*h);

			for(jch = 1; jch < n-1; jch++) for(ich = 1; ich < n-1; ich++)
				res[ich, jch] = -h2i*(u[ich+1,jch] + u[ich-1,jch] + u[ich,jch+1] + u[ich,jch-1]
				- 4.0*u[ich,jch]) + rhs[ich, jch];
			
			for(ich = 0; ich < n; ich++){
				res[ich, 0] = 0.0;
				res[ich, n-1] = 0.0;
				res[0, ich] = 0.0;
				res[n-1, ich] = 0.0;
			}
		}
	}
}
