namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	/// Summary description for Slvsml.
	/// </summary>
	internal class Slvsml
	{// Source : numerican recipes in C Page 861; Solution of 5-point.
		public Slvsml()
		{
		}

		/// <summary>
		/// Exact answer on the coarsest grid: 3 x 3 points, h = 0.5, with one interior point u[1,1]
		/// and zero boundary.
		/// </summary>
		public void slvsml(double[,] u, double[,] rhs)
		{
			Fill0 fill0=new Fill0();

			double h=0.5;
			fill0.fill0(u,3);   // Zero the boundary values.
			u[1,1] = -h*h*rhs[1,1]/4.0; // Put in the answer.
		}
	}
}
