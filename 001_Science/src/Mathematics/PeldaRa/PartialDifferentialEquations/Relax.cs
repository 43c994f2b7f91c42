/*
 * Performs one red-black Gauss–Seidel sweep of the five-point discrete Poisson equation on an n by
 * n grid with spacing 1/(n-1), leaving the boundary values unchanged.
 */
namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	internal class Relax
	{
		public Relax()
		{
		}
		public void relax(double[,] u, double[,] rhs, int n)
		{
			int isw,jsw,l;
			double h,h2;
			h=1.0/(n-1);
			int i,j;

			isw=1;
			h2=h*h;
			for (l=1;l<=2;l++,isw=3-isw) {
				jsw=isw;
				for (j=2;j<n;j++,jsw=3-jsw) {
					for (i=jsw+1;i<n;i+=2) { //Odd-even ordering.
						u[i-1,j-1]=0.25*(u[i,j-1]+u[i-2,j-1]+u[i-1,j]+u[i-1,j-2]-h2*rhs[i-1,j-1]);
					}
				}
			}
		}
	}
}
