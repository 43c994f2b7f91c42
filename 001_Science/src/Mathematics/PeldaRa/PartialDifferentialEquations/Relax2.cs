/*
 * Makes one red-black Newton relaxation sweep of u for u_xx + u_yy + u² = rhs on an n×n grid with
 * spacing 1/(n-1), leaving the boundary rows and columns unchanged.
 */
namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	class Relax2
	{
		public Relax2() { }
		public void relax2(double[,] u, double[,] rhs, int n)
		{
			int i,j,jsw,ipass,isw; 
			double foh2,h2,res;

			jsw=1;
			double h = 1.0/(n-1);
			h2=1.0/(h*h);
			foh2 = -4.0*h2;
			for (ipass=1;ipass<=2;ipass++,jsw=3-jsw) {
				isw=jsw;
				for (j=1;j<=n-2;j++,isw=3-isw) {
					for (i=isw;i<=n-2;i+=2) {
						res=h2*(u[i+1,j]+u[i-1,j]+u[i,j+1]+u[i,j-1]-4.0*u[i,j]) 
							+(u[i,j]*u[i,j]-rhs[i,j]); 
						u[i,j] -= res/(foh2+2.0*u[i,j]); 
					}
				}
			}
		}
	}
}
