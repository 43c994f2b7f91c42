/*
 * Builds an N×N matrix with quadmx, LU-decomposes it, and solves it against sin sampled at N
 * evenly spaced points on [0, π]. It then appends one tab-separated line per node (index, point,
 * solution) to Result, which is never cleared, so repeated calls keep appending.
 */
using System;

using Ludcmp = Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Ludcmp;
using Lubksb = Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Lubksb;
using Quadmx = Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory.Quadmx;

namespace Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory
{
	/// <summary>
	/// Summary description for Fredex.
	/// </summary>
	internal class Fredex
	{
		double PI=3.141592653589793;
		int N=40;
		public string Result;

		public Fredex()
		{

		}

		public void fredex()
		{
			Lubksb lubksb=new Lubksb();
			Ludcmp ludcmp=new Ludcmp();
			Quadmx quadmx=new Quadmx();

			double[,] a = new double[N,N];
			double[] b=new double[N];
		
			a=quadmx.quadmx(N);
			ludcmp.ludcmp(a);
			// With N = 40 the points are iπ/39, so node 0 sits at 0 and node 39 at π.
			for (int i=0; i<N; i++) b[i]= System.Math.Sin(i*PI/(N-1));
			lubksb.lubksb(a, ludcmp.RowPermutation, b); 

			for(int i=0;i<N;i++)
			{
				double x=i*PI/(N-1);
				double R=b[i];
				Result = Result + System.Convert.ToString(i) + " \t " + System.Convert.ToString(x) + " \t " + System.Convert.ToString(R) + "\r\n"; 
			}
		}		
   
	}
}
