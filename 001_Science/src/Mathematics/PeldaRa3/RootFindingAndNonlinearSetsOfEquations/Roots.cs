namespace Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations
{
    using System;
	using System.Windows.Forms;

	/// <summary>
	/// Root finding routines for a function of one variable: bisection, false position, secant,
	/// Ridders' method, Brent's method, Newton-Raphson and a safe combination of Newton-Raphson and bisection.
	/// The Newton methods estimate the derivative with the
	/// <see cref="Science.Mathematics.PeldaRa3.EvaluationOfFunctions.Dfridr"/>
	/// member function.
	/// </summary>
	public class Roots
	{
		/// <summary>
		/// Constructor for Roots. 
		/// </summary>
		public Roots()
		{
		
		}

        /// <summary>
        /// Using bisection, find the root of a function func known to lie between x1 and x2. The root, returned as rtbis, will be refined until its accuracy
        /// is +/-xacc. 
        /// Uses System.Math.Abs.
        /// 
        /// Creates NullReferenceException from func if there is no defition. must pass a function with at least one output and one input.
        /// 
        /// Shows an error message if root is not bracketed.
        /// 
        /// Shows an error message if bisection fails to converge.
        /// 
        /// </summary>
        /// <param name="func">Function to use.
        /// Take single double value for independent variable. 
        /// </param>
        /// <param name="x1">The lower bound for the root value.</param>
        /// <param name="x2">The upper bound for the root value.</param>
        /// <param name="xacc">Function will evaluate to this accuracy.</param>
        /// <returns>Returns double, the root of the function</returns>
        public double rtbis(Function.ToLastType<double,double> func, double x1, double x2, double xacc)
        {
			// Each pass halves dx, so 50 passes shrink the interval by 2^50, about 1e15. An xacc
			// finer than that ends in the error dialog.
			int JMAX=50;
			double dx, FMID, XMID, RTB;
			double F=func(x1);
			double FMID2 = func(x2);
			// The product is negative only when f(x1) and f(x2) differ in sign. A zero or positive
			// product shows the dialog and returns 0.
			if (F*FMID2 >= 0.0) 
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Root must be bracketed for bisection in rtbis","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				return 0;
			}
			// The search is oriented so RTB sits on the side where f is negative and dx points
			// toward the other end. For example, f(x1)=-2 with x1=0 and x2=4 gives RTB=0 and dx=4.
			dx = F < 0.0 ? x2-x1 : x1-x2;
			RTB = F < 0.0 ? x1 : x2;
			for (int j=0;j<JMAX;j++) 
			{
				// dx is halved before use, so the first midpoint is RTB+dx/2; in the example that
				// is 0+2=2.
				XMID=RTB + (dx *= .5);
				FMID = func(XMID);
				// RTB only moves to points where f is not positive, so the root stays in [RTB,
				// RTB+dx].
				if (FMID <= 0.0) RTB=XMID;
				if (Math.Abs(dx) < xacc || FMID == 0.0) return RTB;
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{
				MessageBox.Show("Too many bisections in rtbis","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return double.NaN;
		}

		//		//////////Using false position and ridder's method (rtflsp and zriddr)
		//		rtflsp
		/// <summary>
		/// Using the false position method, find the root of a function func known to lie between x1 and x2. The root, returned as rtflsp,is
		/// refined until its accuraccy is +/-xacc.
		/// 
		/// Uses
		///  
		///		Function.SWAP internal helper
		///		double System.Math.Abs
		///		
		/// shows an error message if root is not bracketed
		/// 
		/// shows an error message if iteration count exceeded
		/// </summary>
        /// <param name="func">Function to use.
        /// Take single double value for independent variable. 
        /// </param>
		/// <param name="x1">Lower bound of root value</param>
		/// <param name="x2">Upper bound of root value</param>
		/// <param name="xacc">function will be accurate to this value</param>
		/// <returns>the root</returns>
		public double rtflsp(Function.ToLastType<double, double> func, double x1, double x2, double xacc)
		{
			int JMAX=30;
			double RTFLSP,del;
			double fx1 = func.Invoke(x1);
			double fx2 = func.Invoke(x2);

			double xh,xl;
			if (fx1*fx2 > 0.0)
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Root must be bracketed in rtflsp","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				return 0;
			}

			// xl must be the end where f is negative. The swap keeps fx1 paired with xl and fx2
			// with xh when x2 is the negative end.
			if (fx1 < 0.0) {
				xl=x1;
				xh=x2;
			} 
			
			else 
			{
				xl=x2;
				xh=x1;
				Function.SWAP(ref fx1,ref fx2);
			}

			double dx=xh-xl;
			for (int j=0;j<JMAX;j++) 
			{
				// This is the x where the line through (xl,fx1) and (xh,fx2) crosses zero. For
				// xl=0, fx1=-1, xh=2, fx2=3 it gives 0+2*(-1)/(-4)=0.5.
				RTFLSP=xl+dx*fx1/(fx1-fx2);
				double fff = func.Invoke(RTFLSP);
				// The end whose value has the same sign as fff is replaced, so the bracket is
				// kept. del is how far that end moved, and it is the convergence measure.
				if (fff < 0.0) 
				{
					del=xl-RTFLSP;
					xl=RTFLSP;
					fx1=fff;
				}
				else 
				{ 
					del=xh-RTFLSP;
					xh=RTFLSP;
					fx2=fff;
				}
				dx=xh-xl;
				if (Math.Abs(del) < xacc || fff == 0.0) return RTFLSP;
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{
				MessageBox.Show("Maximum number of iterations exceeded in rtflsp","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return double.NaN;

		}

		//		rtsec
		/// <summary>
		/// Using the secant method, find the root of a function func thought to lie between x1 and x2. The root, returned as rtsec, is refined
		/// until its accuraccy is +/-xacc.
		/// 
		/// Uses:
		/// 
		/// double System.Math.Abs
		/// 
		/// shows an error message if iteration count exceeded
		/// </summary>
        /// <param name="func">Function to use.
        /// Take single double value for independent variable. 
        /// </param>
		/// <param name="x1">Lower bound of range</param>
		/// <param name="x2">Upper bound of range</param>
		/// <param name="xacc">accuracy to which function will be root found</param>
		/// <returns>root value of function</returns>
		public double rtsec(Function.ToLastType<double, double> func, double x1, double x2, double xacc)
		{
			int JMAX=30;
			double RTSEC, dx;
			double fl = func.Invoke(x1);
			double f = func.Invoke(x2);
			double xl;
			// The point with the smaller |f| becomes RTSEC, the latest estimate. The secant method
			// keeps no bracket, so later estimates may leave [x1,x2].
			if (Math.Abs(fl) < Math.Abs(f)) 
			{
				RTSEC = x1;
				xl = x2;
				Function.SWAP(ref fl, ref f);
			}
			else 
			{
				xl=x1;
				RTSEC=x2;
			}
			for (int j=0;j<JMAX;j++) {
				// This is the secant step through (xl,fl) and (RTSEC,f). For xl=0, fl=-1, RTSEC=2,
				// f=3: dx=(0-2)*3/4=-1.5, so the next estimate is 0.5.
				dx=(xl-RTSEC)*f/(f-fl);
				// The old estimate must become xl before RTSEC is advanced, or it is lost.
				xl=RTSEC;
				fl=f;
				RTSEC += dx;
				f = func.Invoke(RTSEC);
				if (Math.Abs(dx) < xacc || f == 0.0) 
				{
					return RTSEC;
				}
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{
				MessageBox.Show("Maximum number of iterations exceeded in rtsec","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return double.NaN;
		}

		//		zriddr
		///<summary> 
		///using ridders's method, return the root of a function func known to lie between x1 and x2. The root, returned as zriddr, will be
		///fund to an accuracy of +/- xacc.
		///
		///uses (Function.SIGN, System.Math.Abs, System.Math.Sqrt)
		///
		///shows an error message if root not bracketed
		///
		///shows an error message if maximum iterations exceeded
		///</summary>
        /// <param name="func">Function to use.
        /// Take single double value for independent variable. 
        /// </param>
		///<param name="x1">lower bound of root</param>
		///<param name="x2">upper bound of root</param>
		///<param name="xacc">accuracy to which function is found</param>
		///<returns>root to the function</returns>
		public double zriddr(Function.ToLastType<double,double> func, double x1, double x2, double xacc)
		{
			int MAXIT=60;
			double UNUSED=-9.99e99;
			double ff1 = func.Invoke(x1);
			double ff2 = func.Invoke(x2);
			// This needs a strict sign change. An exact zero at either end is handled in the else
			// branch, which returns that end.
			if ((ff1 > 0.0 && ff2 < 0.0) || (ff1 < 0.0 && ff2 > 0.0))
			{
				double fh;
				double fm;
				double xl = x1;
				double xh = x2;
				// The sentinel is far from any ordinary xnew, so the first |xnew-zriddr| test
				// cannot end the search.
				double zriddr=UNUSED;
				for (int j=0;j<MAXIT;j++) {
					double xm=0.5*(xl+xh);
					fm = func.Invoke(xm);
					// The bracket keeps ff1*ff2 negative, so the radicand is at least fm*fm.
					double s=Math.Sqrt(fm*fm-ff1*ff2);
					if (s == 0.0) return zriddr;
					
					// Ridders' update is xm + (xm-xl)*sign(ff1-ff2)*fm/s. Ties with ff1==ff2 take
					// the + sign.
					double xnew = xm + (xm - xl) *
						(((ff1 >= ff2) ? 1.0 : -1.0) * fm / s);
					if (Math.Abs(xnew-zriddr) <= xacc) return zriddr;
					zriddr=xnew;
					fh = func.Invoke(zriddr);
					if (fh == 0.0) return zriddr;
					// The new bracket is picked in order: xm with the new point, then the old low
					// end with it, then the old high end.
					if (Function.SIGN(fm,fh) != fm) 
					{
						xl=xm;
						ff1=fm;
						xh=zriddr;
						ff2=fh;
					} 
					else if (Function.SIGN(ff1,fh) != ff1) 
					{
						xh=zriddr;
						ff2=fh;
					}
					else if (Function.SIGN(ff2,fh) != ff2) 
					{
						xl=zriddr;
						ff1=fh;
					}
					else
					{
						try
						{
							throw new Exception();
						}
						catch(Exception)
						{
							MessageBox.Show("never get here.","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						return 0;

					}
					if (Math.Abs(xh-xl) <= xacc) return zriddr;
				}
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("zriddr exceed maximum iterations","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				return double.NaN;
            }
			else
				if (ff1 == 0.0) return x1;
				else
					if (ff2 == 0.0) return x2;
					else
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("root must be bracketed in zriddr.","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					return 0;

				}
		}

		//		//////////////Using Brent's Method.  zbrent
		///<summary> 
		///using Brent's method find the root of a function func known to lie between x1 and x2. The root will be refined until its
		///accuracy is +/- tol.
		///
		///uses (System.Math.Abs, Function.SIGN) and the machine epsilon from NumericLimits
		///
		///shows an error message if root not bracketed
		///
		///shows an error message if maximum iterations exceeded
		///</summary>
        /// <param name="func">Function to use.
        /// Take single double value for independent variable. 
        /// </param>
		///<param name="x1">lower bound of root</param>
		///<param name="x2">upper bound of root</param>
		///<param name="tol">accuracy to which function is found</param>
		///<returns>root to the function</returns>
		public double zbrent(Function.ToLastType<double, double> func, double x1, double x2, double tol)
		{
			int ITMAX=100;
			// Epsilon() reruns machar on every call.
			double EPS = NumericLimits.Epsilon();
			double a=x1, b=x2, c=x2, d=0.0, e=0.0;
			double min1, min2;//These are min1 and min2.
			double fa = func.Invoke(a);
			double fb = func.Invoke(b);
			double fc;
			double p,q,r,tol1,xm;
			if ((fa > 0.0 && fb > 0.0) || (fa < 0.0 && fb < 0.0))
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Root must be bracketed in zbrent","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				return 0;
			}
			// Starting with fc equal to fb makes the first pass set c=a, so b and c bracket the
			// root from the start.
			fc=fb;
			for (int iter=0;iter<ITMAX;iter++) 
			{
				// When b and c share a sign, c falls back to a (the previous b), which has the
				// other sign. d and e then restart at the full width.
				if ((fb > 0.0 && fc > 0.0) || (fb < 0.0 && fc < 0.0)) 
				{
					c=a;
					fc=fa;
					e=d=b-a;
				}
				// b must be the best estimate, so the ends are swapped whenever c has the smaller
				// |f|.
				if (Math.Abs(fc) < Math.Abs(fb)) 
				{//Rename a, b, c and adjust bounding interval D
					a=b;
					b=c;
					c=a;
					fa=fb;
					fb=fc;
					fc=fa;

				}
				// tol1 has a relative and an absolute part. With EPS≈2.2e-16, b=1000 and tol=1e-6,
				// tol1≈4.4e-13+5e-7.
				tol1=2.0*EPS*Math.Abs(b)+0.5*tol;//convergence check
				xm=0.5*(c-b);
				if (Math.Abs(xm) <= tol1 || fb == 0.0) return b;
				// Interpolation is tried only when the step before last was at least tol1 and |f|
				// is falling. Otherwise the method bisects.
				if (Math.Abs(e) >= tol1 && Math.Abs(fa) > Math.Abs(fb)) 
				{
					double fdd = fb/fa;
					// When a equals c only two points are known and p/q is a linear step. Three
					// distinct points use the quadratic form in the else branch.
					if (a == c) 
					{//attempt inverse quadratic interpolation.
						p = 2.0*xm*fdd;
						q = 1.0-fdd;
					}
					else 
					{
						q=fa/fc;
						r=fb/fc;
						p = fdd*(2.0*xm*q*(q-r)-(b-a)*(r-1.0));
						q=(q-1.0)*(r-1.0)*(fdd-1.0);
					}
					// q is flipped so that p can be made nonnegative, leaving the step's sign in
					// q.
					if (p > 0.0) q = -q;//check whether in bounds
					p=Math.Abs(p);
					min1 = 3.0*xm*q-Math.Abs(tol1*q);
					min2 = Math.Abs(e*q);
					// The step is accepted only if it stays within 3/4 of the way to c and is
					// under half the step before last. Otherwise bisection takes over.
					if (2.0*p < (min1 < min2 ? min1 : min2)) 
					{
						e=d;//accept interpolation 
						d=p/q;
					}
					else 
					{
						d=xm;//interpolation failed use bisection
						e=d;
					}
				} 
				else 
				{//bounds decreasing too slowly, use bisection
					d=xm;
					e=d;

				}
				a=b;//move last best guess to a
				fa=fb;
				// b never moves by less than tol1, so successive trial roots differ by at least
				// the tolerance.
				if (Math.Abs(d) > tol1)//evaluate new trial root
					b += d;
				else
					b += Function.SIGN(tol1,xm);

				fb = func.Invoke(b);
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{
				MessageBox.Show("Maximum number of iterations exceeded in zbrent","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return double.NaN;
		}

		///<summary>
		///
		/// using the Newton-Raphson method, return the root of a function known to lie between
		///x1 and x2. The root will be refined until its accuracy is +/-xacc.
		///
		///uses <code>Math.Abs(double)</code>; the derivative is estimated with Dfridr.dfridr.
		///
		///shows an error message if the guess jumps out of the brackets
		///
		///shows an error message if maximum iterations exceeded
		///
		///</summary>
        /// <param name="funcd">Function to use.
        ///Take single double value for independent variable. 
        /// </param>
		///<param name="x1">Lower bound of function domain</param>
		///<param name="x2">Upper bound of function domain</param>
		///<param name="xacc">Accuracy of the root</param>
		///<returns>root of function within defined range up to specified accuracy</returns>
		public double rtnewt(Function.ToLastType<double,double> funcd, double x1, double x2, double xacc)
		{
			const int JMAX=20;
			// The start is the midpoint. Nothing checks that the root is bracketed; only the
			// jump-out test below guards the range.
			double rtnewt=(x1+x2)*.5;
			for (int j=0;j<JMAX;j++) 
			{
				double f = funcd.Invoke(rtnewt);
				Science.Mathematics.PeldaRa3.EvaluationOfFunctions.Dfridr d =  new Science.Mathematics.PeldaRa3.EvaluationOfFunctions.Dfridr();
				// The derivative is estimated numerically with step 1. A df of zero makes dx
				// infinite or NaN.
				double df = d.dfridr(funcd, rtnewt, 1);
				double dx = f/df;
				rtnewt -= dx;
				// A negative product means rtnewt lies outside [x1,x2], for either order of x1 and
				// x2.
				if ((x1-rtnewt)*(rtnewt-x2) < 0.0)
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Jumped out of brackets in rtnewt","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				if (Math.Abs(dx) < xacc) return rtnewt;//convergence criterion
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{
				MessageBox.Show("Maximum number of iterations exceeded in rtnewt","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return double.NaN;

		}

		//		/////////////Using a combination of Newton-Raphson and Bisecation Search.  rtsafe
		///<summary>
		///
		/// using a combination of Newton-Raphson and bisection, return the root of a function bracketed between
		///x1 and x2. The root will be refined until its accuracy is +/-xacc.
		///
		///The functions <code>Math.Abs(double)</code>
		///
		///uses Dfridr.dfridr for the derivative of funcd.
		///
		///shows an error message if root not bracketed
		///
		///shows an error message if maximum iterations exceeded
		///
		///</summary>
        /// <param name="funcd">Function to use.
        ///Take single double value for independent variable. 
        /// </param>
		///<param name="x1">lower bound of search function domain</param>
		///<param name="x2">upper bound of search function domain</param>
		///<param name="xacc">Accuracy of the root</param>
		///<returns>root of function within defined range up to specified accuracy</returns>
		public double rtsafe(Function.ToLastType<double,double> funcd, double x1, double x2, double xacc)
		{
			int MAXIT=100;
			double dx, dxold;
			double temp, xh, xl;
			double fl = funcd.Invoke(x1);
			double fh = funcd.Invoke(x2);
			if ((fl > 0.0 && fh > 0.0) || (fl < 0.0 && fh < 0.0))
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Root must be bracketed in rtsafe","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				return 0;
			}
			// An exact zero at an end is returned at once, before the ends are oriented.
			if (fl == 0.0) return x1;
			if (fh == 0.0) return x2;
			// Orient the ends so f(xl)<0 and f(xh)>0, whichever of x1 and x2 is lower.
			if (fl < 0.0) 
			{
				xl = x1;
				xh = x2;
			}
			else 
			{
				xh=x1;
				xl=x2;
			}
			double rtsafe=.5*(x1+x2);
			// dxold starts at the full width, so the first Newton step is taken only if |2f| is at
			// most that width times |df|.
			dxold=Math.Abs(x2-x1);
			dx=dxold;
			double f=funcd.Invoke(rtsafe);
			Science.Mathematics.PeldaRa3.EvaluationOfFunctions.Dfridr d = new Science.Mathematics.PeldaRa3.EvaluationOfFunctions.Dfridr();
			double df = d.dfridr(funcd, rtsafe, 1);
			for (int j=0;j<MAXIT;j++) 
			{
				// The method bisects when the Newton step would land outside [xl,xh] or would not
				// shrink below half the step before last.
				if ((((rtsafe-xh)*df-f)*((rtsafe-xl)*df-f) > 0.0)
					|| (Math.Abs(2.0*f) > Math.Abs(dxold*df))) 
				{
					dxold=dx;
					dx=0.5*(xh-xl);
					rtsafe=xl+dx;
					// A midpoint equal to xl means the interval cannot shrink any further in
					// floating point.
					if (xl == rtsafe) return rtsafe;
				}
				else 
				{
					dxold=dx;
					dx=f/df;
					temp=rtsafe;
					rtsafe -= dx;
					// A Newton step that leaves rtsafe unchanged means no further progress is
					// possible.
					if (temp == rtsafe) return rtsafe;
				}
				if (Math.Abs(dx) < xacc) return rtsafe;
				f = funcd.Invoke(rtsafe);
				df = d.dfridr(funcd, rtsafe, 1);
				// The new point replaces the end whose value has the same sign, which keeps the
				// bracket.
				if (f < 0.0)
					xl=rtsafe;
				else
					xh=rtsafe;
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{
				MessageBox.Show("Maximum number of iterations exceeded in rtsafe","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return double.NaN;
		}
	}
}
