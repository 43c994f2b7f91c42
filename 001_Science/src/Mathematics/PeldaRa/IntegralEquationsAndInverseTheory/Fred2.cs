/*
 * Solves a Fredholm equation of the second kind by the Nyström method. gauleg fills n nodes t and
 * weights w on [a,b], and the loop builds the matrix I − K(t_i,t_j)·w_j with right side g(t_i). An
 * LU solve then leaves the solution at the nodes in f.
 */
using Gauleg = Science.Mathematics.PeldaRa.IntegrationOfFunctions.Gauleg;
using Lubksb = Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Lubksb;
using Ludcmp = Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Ludcmp;

namespace Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory
{
	/// <summary>
	/// Summary description for Fred2.
	/// </summary>
	internal class Fred2
	{
		public Fred2()
		{
		}

		public void fred2(int n, double a, double b, double[] t, double[] f, double[] w, Function.DoubleToDouble g, Function.DoubleDoubleToDouble ak)
		{
			Gauleg gauleg=new Gauleg();
			Lubksb lubksb=new Lubksb();
			Ludcmp ludcmp=new Ludcmp();

			int i,j;
			double xx;
			double[,] c=new double[n,n];

			gauleg.gauleg(a,b,t,w,n);

			for (i=0;i<n;i++) {
				for (j=0;j<n;j++) {
					if (i == j) xx=1.0; else xx=0.0;
					c[i,j]=xx-(ak.Invoke(t[i],t[j]))*w[j];
				}
				f[i]=g.Invoke(t[i]);
			}
			
			ludcmp.ludcmp(c);
			lubksb.lubksb(c,ludcmp.RowPermutation,f);
		}
	}
}
