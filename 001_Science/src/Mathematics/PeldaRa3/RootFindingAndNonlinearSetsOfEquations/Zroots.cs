/*
 * Finds all m roots of a complex polynomial of degree m and returns them sorted by ascending real
 * part. roots must hold at least m entries.
 */
using System;
using M=System.Math;


namespace Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations
{
	/// <summary>
	/// Summary description for Zroots.
	/// </summary>
	/// 

	//compute the complex roots of polynomial
	public class Zroots
	{
		public Zroots()
		{}

		public void zroots(Complex[] a, Complex[] roots, bool polish) 
		{
			double eps=1.0e-14;
			Laguer laguer = new Laguer();
			int j,i;
			Complex x,b,c;
			int m=a.Length-1;
			Complex[] temp = new Complex[m+1];

			for (j=0; j<=m; j++) temp[j]=a[j];
			for (j=m-1; j>=0; j--) 
			{
				Complex[] co = new Complex[j+2];
				for (int k=0; k<j+2; k++) co[k] = temp[k];
				// Each call starts from the previous root. Synthetic division below then divides
				// (x − root) out of temp.
				laguer.laguer(co);
				x=laguer.Solution;
				// Imaginary parts within 2·eps of the real part are set to zero.
				if (M.Abs(x.Imaginary) <= 2.0*eps*M.Abs(x.Real)) x.Imaginary=0.0;
				roots[j]=x;
				b=temp[j+1];
				for (i=j;i>=0;i--) 
				{
					c=temp[i];
					temp[i]=b;
					b=x*b+c;
				}
			}
			// Polishing reruns Laguerre on the undeflated coefficients a to remove the error built
			// up by deflation.
			if (polish) 
			{
				for (j=0;j<m;j++) 
				{
					laguer.Solution = roots[j];
					laguer.laguer(a);
					roots[j]=laguer.Solution;
				}
			}
			// An insertion sort on the real part.
			for (j=1;j<m;j++) 
			{
				x=roots[j];
				for (i=j-1;i>=0;i--) 
				{
					if (roots[i].Real <= x.Real) break;
					roots[i+1]=roots[i];
				}
				roots[i+1]=x;
			}
		}
	}
}
