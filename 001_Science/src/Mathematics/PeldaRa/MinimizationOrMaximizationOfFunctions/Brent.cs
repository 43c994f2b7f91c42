using System;
using System.Windows;
using Forms = System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	///		Brent の概要の説明です。
	/// </summary>
	class Brent
	{
		double xmin;//the abscissa of the minimum
		public double Minimum
		{
			get
			{
				return xmin;
			}
		}
		int ITMAX = 100;
		/// <summary>
		/// CGOLD is the golden section fraction (3 - sqrt(5)) / 2.
		/// </summary>
		double CGOLD = 0.3819660d;
		double ZEPS = 1e-10;
		public Brent()
		{
		}
		//given a function f and bracket triplet abc and the desired fractional precision tol, this routine isolates
		//the minimum to a fractional precision of about tol using a combination of golden section search and
		//successive parabolic interpolation. stores the abscissa xmin that is estimated to be the minimum
		//of f and returns the minimum value
		public double brent(double ax,double bx,double cx,
			Science.Mathematics.Function.DoubleToDouble f,double tol)
		{
			int iter;//number of iteration
			double a,b;//the bracket, a<b
			double r,q,pp,fu,fv,fw,fx;//r,q,pp fit the parabola, fu,fv,fw,fx are the function values at u,v,w,x
			double etemp;
			double u,tol1,tol2;
			double v=0,w=0,x,xm;//x is the best point so far, w the second best, v the previous w, xm the middle point
			double d=0,e=0;//d is the current step, e the step before last

			// The bracket is sorted so the outer points can be passed in either order, but bx must
			// lie between them with f(bx) below both ends.
			a = (ax < cx ? ax : cx);//a and b are the bracket in ascending order
			b = (ax > cx ? ax : cx);

			x = w = v = bx;
			fw = fv = fx = f.Invoke(x);
			for (iter=1; iter<=ITMAX; iter++)
			{
				xm = 0.5*(a+b);
				tol2 = 2*(tol1=tol*Math.Abs(x)+ZEPS);
				// The loop stops when x is within tol2 of the midpoint, counting half the bracket
				// width as slack.
				if (Math.Abs(x-xm) <= (tol2-0.5*(b-a)))
				{//ZEPS keeps the tolerance positive when the minimum is at zero
					xmin = x;
					return fx;
				}
				if (Math.Abs(e) > tol1) {
					r=(x-w)*(fx-fv);
					q=(x-v)*(fx-fw);
					pp=(x-v)*q-(x-w)*r;
					q=2.0*(q-r);
					if (q > 0.0) pp = -pp;
					q=Math.Abs(q);
					etemp=e;
					e=d;//e stores the old value of d

					// The parabolic step is rejected if it is not under half the step before last,
					// or if it falls outside the bracket.
					if (Math.Abs(pp) >= Math.Abs(0.5*q*etemp) || pp <= q*(a-x) || pp >= q*(b-x))
						//the parabolic step is not acceptable, take a golden section step
					{
						d=CGOLD*(e=(x >= xm ? a-x : b-x));
					}
						//the parabolic step is acceptable
					else {
						d=pp/q;
						u=x+d;
						// A trial point too near an end of the bracket is replaced by a tol1 step
						// toward the midpoint.
						if (u-a < tol2 || b-u < tol2)
							d=Function.SIGN(tol1,xm-x);
					}
				} else {//too small stepper just act with the CGOLD golden distance ratio
					d=CGOLD*(e=(x >= xm ? a-x : b-x));
				}

				// Each step is at least tol1 long, so f is never evaluated twice at nearly the
				// same point.
				u=(Math.Abs(d) >= tol1 ? x+d : x+Function.SIGN(tol1,d));
				fu=f.Invoke(u);//the one function evaluation per iteration
                if (fu <= fx) {
                        if (u >= x) a = x; else b=x;
                        v=w; w=x; x=u;
                        fv=fw; fw=fx; fx=fu;
                } else {
                        if (u < x) a=u; else b=u;
                        if (fu <= fw || w == x) {
                                v=w; w=u;
                                fv=fw; fw=fu;
                        }
                else if (fu <= fv || v == x || v== w) {
                        v=u; fv=fu;
                }
            }
		}
			try{throw new Exception();}
			catch(Exception){
				Forms.MessageBox.Show("Too many iterations in brent","Invalid method",Forms.MessageBoxButtons.OK,Forms.MessageBoxIcon.Error);
			}

			// After ITMAX iterations the best point so far is still stored and returned.
			xmin=x;
			return fx;
		}

	}
}
