/*
 * Evaluates a sum of Gaussians a[i]*exp(-((x-a[i+1])/a[i+2])^2), one per parameter triple, and
 * writes into dyda the partial derivatives for each parameter.
 */
using System;

namespace Science.Mathematics.PeldaRa3.ModelingOfData
{
    public class Fgauss
    {
        public Fgauss(){}

        public double fgauss(double x, double[] a, double[] dyda)
        {
            int i;
	        int na = a.Length;
	        double fac,ex,arg;
	        double y = 0.0;

	        // a.Length is expected to be a multiple of three, and dyda at least as long.
	        for (i = 0; i < na-1; i += 3) 
	        {
		        arg = (x-a[i+1])/a[i+2];
		        ex = Math.Exp(-arg*arg);
		        fac = a[i]*ex*2.0*arg;
		        y += a[i]*ex;
		        dyda[i] = ex;
		        dyda[i+1] = fac/a[i+2];
		        dyda[i+2] = fac*arg/a[i+2];
	        }
	        return y;
        }
    }
}
