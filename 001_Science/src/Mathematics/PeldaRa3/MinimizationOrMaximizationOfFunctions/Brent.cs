/*
 * Refines a minimum already bracketed by the inherited ax, bx, cx, so bracket must run first on
 * the same object with the same function. Each step tries a parabola through the three best points
 * x, w, v. When the parabola is unsuitable it falls back to a golden-section step into the larger
 * half. The result is stored in xmin and fmin.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Brent's method for minimization of a function.
	/// </summary>
    public class Brent : Bracketmethod
    {
        public double xmin, fmin;
        private double tol;

		public Brent() 
	{ tol = 3.0e-8;}
		public Brent(double toll) 
	{ tol = toll;}
	
		/// <summary>
		/// Isolates the bracketed minimum to a fractional precision of about tol.
		/// The abscissa of the minimum is returned and stored in xmin, the function value in fmin.
		/// </summary>
		public double minimize(Function.ToLastType<double,double> func) 
	{
		int iter;
		double a, b, d = 0.0, etemp, fu, fv, fw, fx;
		double p, q, r, tol1, tol2, u, v, w, x, xm;
		double e = 0.0;
		a = ((ax < cx) ? ax:cx);
		b = ((ax > cx) ? ax:cx);
		x = bx; 
		w = x;
		v= x;
		fw = func.Invoke(x);
		fv=fw;
		fx=fw;
		for(iter= 0; iter < 100; iter++) 
		{
			xm=0.5*(a+b);
			// tol1 adds a small absolute term so the tolerance stays positive when x is zero.
			tol2=2.0*(tol1=tol*Math.Abs(x)+NumericLimits.Epsilon()*0.001);
			// Converged once both ends of [a, b] lie within tol2 of x, because |x-xm| + (b-a)/2 is
			// the distance to the farther end.
			if (Math.Abs(x-xm) <= (tol2-0.5*(b-a))) 
			{
				fmin = fx;
				xmin = x;
				return x;
			}
			if (Math.Abs(e) > tol1) 
			{/* Construction of a trial parabolic fit. */
				r=(x-w)*(fx-fv);
				q=(x-v)*(fx-fw);
				p=(x-v)*q-(x-w)*r;
				q=2.0*(q-r);
				if (q > 0) p = -p;
				q=Math.Abs(q);
				etemp=e;
				e=d;
				// The parabolic step is rejected when it is not smaller than half the step before
				// last, or when it lands outside (a, b).
				if (Math.Abs(p) >= Math.Abs(0.5*q*etemp) || p <= q*(a-x) || p >= q*(b-x))
				{
					double C = 0.381966;
					double Dinterval = ((x >= xm) ? a-x : b-x);
					e = Dinterval;
					d = C*Dinterval;
				} else 
				{
					d=p/q;
					u=x+d;
					if (u-a < tol2 || b-u < tol2)
						d=Function.SIGN(tol1,xm-x);
				}
			} else 
			{
				double C = 0.381966;
				double Dinterval = ((x >= xm) ? a-x : b-x);
				e = Dinterval;
				d = C*Dinterval;
			}
			// Steps shorter than tol1 are stretched to length tol1 so the new point is distinct
			// from x.
			u= (Math.Abs(d) >= tol1 ? x+d : x+Function.SIGN(tol1,d));
			fu=func.Invoke(u);
			if (fu <= fx) 
			{
				if (u >= x) 
					a=x; else b=x;
				shft3(ref v,ref w,ref x,u);
				shft3(ref fv,ref fw,ref fx,fu);
			} else 
			{
				if (u < x) a=u; else b=u;
				if (fu <= fw || w == x)
				{
					v=w;
					w=u;
					fv=fw;
					fw=fu;
				} else if (fu <= fv || v == x || v == w)
				{
					v=u;
					fv=fu;
				}
			}
		}
		try
		{
		    throw new Exception();
		} 
		catch (Exception)
		{
		    // After 100 iterations without convergence a message box is shown and 0.0 is returned,
		    // and xmin and fmin are not updated by this call.
		    MessageBox.Show("Too many iterations in brent","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}			
		return 0.0;
	}
    }
}
