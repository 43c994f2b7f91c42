/*
 * Returns the square root of the sum of squares of an n by n array, divided by n; all ones with n
 * = 2 gives 1.
 */
using System;

namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations {
	class Anorm2 {
		public Anorm2(){
		}

		public double anorm2(double[,] a, int n){
			int i, j;
			double sum = 0.0;
			for(j = 0; j < n; j++) for(i = 0; i < n; i++) sum += a[i,j]*a[i,j];
			return Math.Sqrt(sum)/n;
		}
	}
}
