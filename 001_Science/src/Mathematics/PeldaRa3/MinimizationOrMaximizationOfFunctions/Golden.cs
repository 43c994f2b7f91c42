/*
 * Golden-section search inside the bracket ax, bx, cx set by bracket. Two interior probes are
 * kept, and each step drops the end beside the worse probe and adds one new probe, shrinking the
 * interval by R. The bracket ends are copied to locals, so the inherited fields keep their values.
 * The better probe goes to xmin and fmin.
 */
using System;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
    /// <summary>
    /// Golden section search for the minimization of a function.
    /// </summary>
    public class Golden : Bracketmethod
    {
        public double xmin, fmin;
        /// <summary>
        /// Tolerance.
        /// </summary>
        private double tol;

        public Golden() 
        {
            this.tol = 3.0e-8;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="toll">Tolerance.</param>
        public Golden(double toll) 
        {
            this.tol = toll;
        }

        public double minimize(Function.ToLastType<double , double> func) 
	{
		double R = 0.61803399, C = 1.0-R;
		double x1,x2;

        double ax = this.ax;
        double cx = this.cx;
		// The second probe goes into the larger segment; for ax=0, bx=1, cx=3 this gives x1=1 and
		// x2=1+0.381966*2≈1.764.
		if ((Math.Abs(cx-bx)) > (Math.Abs(bx-ax))) 
		{
			x1=bx;
			x2=bx+C*(cx-bx);
		} else 
		{
			x2=bx;
			x1=bx-C*(bx-ax);
		}
		double f1=func.Invoke(x1);
		double f2=func.Invoke(x2);
		while (Math.Abs(cx-ax) > tol*(Math.Abs(x1)+Math.Abs(x2))) 
		{
			if (f2 < f1) 
			{
				shft3(ref ax,ref x1,ref x2,R*x2+C*cx);
				shft2(ref f1,ref f2,func.Invoke(x2));
			} else
			{
				shft3(ref cx,ref x2,ref x1,R*x1+C*ax);
				shft2(ref f2,ref f1,func.Invoke(x1));	
			}
		}
		if (f1 < f2)
		{
			this.xmin=x1;
			this.fmin=f1;
		} else 
		{
			this.xmin=x2;
			this.fmin=f2;
		}
		return this.xmin;
	}
    }
}
