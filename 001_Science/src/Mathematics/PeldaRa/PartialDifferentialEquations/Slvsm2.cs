/*
 * Solves the 3×3 grid exactly: u is filled by Fill0, and the single interior point gets the root
 * of u² − 16u = rhs nearer zero.
 */
using System;
namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	class Slvsm2
	{
		public Slvsm2() { }
		public void slvsm2(double[,] u, double[,] rhs)
		{
			Fill0 f=new Fill0();
			double bet,disc; 

			double h = 0.5;
			f.fill0(u,3);

            bet=2.0/(h*h); 			disc=Math.Sqrt(bet*bet+rhs[1,1]); 
			u[1,1] = -rhs[1,1]/(bet+disc);
		}
	}
}
