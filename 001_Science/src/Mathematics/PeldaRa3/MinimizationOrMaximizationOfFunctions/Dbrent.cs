using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
    /// <summary>
    /// Brent's method for minimization of a function, using the first derivative.
    /// </summary>
    public class Dbrent : Bracketmethod
    {
        public double xmin, fmin;
        private double tol;

        public Dbrent() 
        {/* Constructor. */ tol = 3.0e-8;}
        public Dbrent(double toll) 
        {/* Constructor. */ tol = toll;}

        /// <summary>
        /// Substantially equivalent to minimize in Brent, but also makes use of the first
        /// derivative of funcd, estimated numerically with Dfridr.
        /// 
        /// Given a univariate function f that has a first derivative f'
        /// that can be evaluated at any point, and given a bracketing triplet of
        /// abscissas, this routine isolates the minimum to a fractional precision
        /// of about tol using a modification of Brent's method that uses f'.
        /// The abscissa of the minimum is returned as xmin, and the minimum
        /// function value as fmin.
        /// </summary>
        public double minimize(Function.ToLastType<double, double> funcd) 
        {
            int iter,ITMAX=100;

            double a,b,d=0.0,d1,d2,du,dv,dw,dx,e=0.0;
            double fu,fv,fw,fx,olde,u,u1,u2,v,w,x,xm;
            // This tol1 is recomputed in the loop before any use.
            double tol1=tol*Math.Abs(bx)+NumericLimits.Epsilon()*0.001;
            double tol2=2.0*tol1;
            bool ok1,ok2;

            a = ((ax < cx) ? ax:cx);
            b = ((ax > cx) ? ax:cx);

            x=w=v=bx;

            fw=fv=fx=funcd.Invoke(x);

            // Each derivative comes from Dfridr, a numerical estimate that costs several function
            // evaluations per call.
            dw=dv=dx= new Science.Mathematics.PeldaRa3.EvaluationOfFunctions.Dfridr().dfridr(funcd,x,1.0);

            for (iter=0; iter<ITMAX; iter++) 
            {
                xm=0.5*(a+b);
                tol1=tol*Math.Abs(x)+NumericLimits.Epsilon()*0.001;
                tol2=2.0*tol1;
                if (Math.Abs(x-xm) <= (tol2-0.5*(b-a))) 
                {
                    fmin = fx;
                    return xmin=x;
                }
                if (Math.Abs(e)>tol1) 
                {
                    d1=2.0*(b-a);
                    d2=d1;
                    // d1 and d2 are secant steps on the derivative to where it would reach zero;
                    // they start at 2*(b-a), a value outside the interval that marks them as
                    // unusable.
                    if (dw!=dx) d1=(w-x)*dx/(dx-dw);
                    if (dv!=dx) d2=(v-x)*dx/(dx-dv);
                    u1=x+d1;
                    u2=x+d2;
                    // A secant step is accepted only if it stays inside (a, b) and moves downhill,
                    // i.e. opposite to the sign of the derivative.
                    ok1=((a-u1)*(u1-b) > 0.0) && ((dx*d1) <= 0.0);
                    ok2=((a-u2)*(u2-b) > 0.0) && ((dx*d2) <= 0.0);
                    olde=e;
                    e=d;
                    if (ok1 || ok2)
                    {
                        if (ok1 && ok2)
                            d=(Math.Abs(d1)<Math.Abs(d2) ? d1 : d2);
                        else if (ok1)
                            d=d1; else
                            d=d2;
                        if (Math.Abs(d) <= Math.Abs(0.5*olde)) {
                            u=x+d;
                            if (u-a < tol2 || b-u < tol2)
                                d=Function.SIGN(tol1,xm-x);
                        } else 
                        {
                            // Bisection toward the side where the derivative points downhill.
                            d=0.5*(e=(dx >= 0.0 ? a-x : b-x));
                        }
                    } else 
                    {
                        d=0.5*(e=(dx >= 0.0 ? a-x : b-x));
                    }
                } else 
                {
                    d=0.5*(e=(dx >= 0.0 ? a-x : b-x));
                }
                if (Math.Abs(d) >= tol1) 
                {
                    u=x+d;
                    fu=funcd.Invoke(u);
                } else 
                {
                    u=x+Function.SIGN(tol1,d);
                    fu=funcd.Invoke(u);
                    // If the minimum-size step goes uphill, x is taken as converged.
                    if (fu > fx) 
                    {
                        fmin = fx;
                        return xmin=x;
                    }
                }
                du= new Science.Mathematics.PeldaRa3.EvaluationOfFunctions.Dfridr().dfridr(funcd,u,1.0);
                if (fu <= fx) {
                    if (u >= x) a=x; else b=x;
                    // The order matters: v takes w's old values before w is overwritten, and w
                    // takes x's before x is overwritten.
                    mov3(ref v,ref fv,ref dv,w,fw,dw);
                    mov3(ref w,ref fw,ref dw,x,fx,dx);
                    mov3(ref x,ref fx,ref dx,u,fu,du);
                } else {
                    if (u < x) a=u; else b=u;
                    if (fu <= fw || w == x) 
                    {
                        mov3(ref v,ref fv,ref dv,w,fw,dw);
                        mov3(ref w,ref fw,ref dw,u,fu,du);
                    } else if (fu < fv || v == x || v == w)
                        mov3(ref v,ref fv,ref dv,u,fu,du);
                }
            }
            try
            {
                throw new Exception();
            } 
            catch (Exception)
            {
                MessageBox.Show("Too many iterations in routine dbrent","Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }			
            // After ITMAX iterations, this returns 0.0 and leaves xmin unset.
            return 0.0;
        }

    }
}
