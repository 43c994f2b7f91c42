using System;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{	
	/// <summary>
	/// Brackets a minimum of the function f.
	/// The class Bracketmethod is a parent class to Brent, Dbrent and Golden, and is
	/// used to encapsulate the lower level calculations of mnbrak.
	/// </summary>
    public class Bracketmethod
    {
        public double ax, bx, cx, fa, fb, fc;

		/// <summary>
		/// Given a function f, and given distinct initial points a and b, this routine searches in the downhill direction (defined by
		/// the function as evaluated at the initial points)
		/// and returns the new points that bracket a minimum of the function. 
		/// Also returned are the function values at the three points, fa, fb and fc.
		/// </summary>
		/// <param name="func"></param>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public void bracket(double a, double b, Function.ToLastType<double , double> func) 
	{
		double q, r;
		double GOLD = 1.618034, GLIMIT = 100.0, TINY=1.0e-20; 
		this.ax = a;
		this.bx = b;
		fa = func.Invoke(ax);
		fb = func.Invoke(bx);
		if (fb > fa) 
		{	
			// After the swap, the search runs downhill from ax to bx.
			Function.SWAP(ref this.ax,ref this.bx);
			Function.SWAP(ref this.fb,ref this.fa);
		}
		// The first guess for c steps beyond b by the golden ratio, GOLD ≈ 1.618.
		cx = bx + GOLD*(bx-ax);
		fc = func.Invoke(cx);
		while (fb > fc) 
		{
			double fu;
			q = (bx-ax)*(fb-fc);
			r = (bx-cx)*(fb-fa);
			// u is the minimum of the parabola through a, b and c; TINY keeps the denominator from
			// becoming zero.
			double u = bx - ((bx-cx)*r-(bx-ax)*q)/(2.0*Function.SIGN(Math.Max(Math.Abs(r-q),TINY),r-q));
			// ulim caps the parabolic step at GLIMIT times the current interval past bx.
			double ulim = bx + GLIMIT*(cx-bx);
			// Parabolic u lies between b and c.
			if ((bx-u)*(u-cx) > 0.0) 
			{
				fu = func.Invoke(u);
				if (fu < fc) 
				{
					this.ax = bx;
					this.bx = u;
					this.fa = fb;
					this.fb = fu;
					return;
				} 
				else if (fu > fb) 
				{
					this.cx = u;
					this.fc = fu;		
					return;
				}
				u = cx + GOLD*(cx-bx);
				fu = func.Invoke(u);
			} else if ((cx-u)*(u-ulim) > 0.0) 
			{
				fu = func.Invoke(u);
				if (fu < fc) 
				{
					shft3(ref this.bx,ref this.cx,ref u,u+GOLD*(u-cx));
					shft3(ref fb,ref fc,ref fu,func.Invoke(u));
				}
			} else if ((u-ulim)*(ulim-cx) >= 0.0) 
			{
				u=ulim;
				fu=func.Invoke(u);
			} else 
			{
				u=cx+GOLD*(cx-bx);
				fu=func.Invoke(u);
			}
			shft3(ref this.ax,ref this.bx,ref this.cx,u);
			shft3(ref this.fa,ref this.fb,ref this.fc,fu);
		}
	}
        /// <summary>
        /// Shifts b into a and c into b.
        /// </summary>
	    protected void shft2(ref double a, ref double b, double c) { a=b; b=c; }
	

	    /// <summary>
	    /// Shifts b into a, c into b and d into c.
	    /// </summary>
	    protected void shft3(ref double a, ref double b, ref double c, double d) { a=b; b=c; c=d; }

	    protected void mov3(ref double a, ref double b, ref double c, double d, double e, double f) { a=d; b=e; c=f; }

	}
}
