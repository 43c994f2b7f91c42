/*
 * Finds the eigenvalue for the Legendre-type equation in derivs by shooting: Newt adjusts the
 * single unknown v[0] until the residual returned by Mshoot is zero. Each Mshoot call integrates
 * from just inside x = -1 to x = 0 with Shoot, starting from load and judged by score. The fields
 * m, n, c2, dx, gmma, x1 and x2 are shared state that sphoot sets before calling newt. On success
 * the value is written to sss; otherwise a message box is shown.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
{
    class Sphoot
    {
        /// <summary>
        /// N2 is the number of unknowns passed to Newt; nvar is the number of integrated
        /// components.
        /// </summary>
        int N2=1, m=3, n=5;
        double dx, gmma, c2 = 1.5, x1, x2;
        int nvar = 3;
        public string sss;
        public Sphoot()
        {

        }
        public void sphoot()
        {
            Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations.Newt nt = new Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations.Newt(N2);
            Shoot sh = new Shoot(nvar);
            Function.DoubleAToDoubleA Mshoot = new Function.DoubleAToDoubleA(this.Mshoot);
            int k;
            bool f;
            double j;
            double[] v = new double[N2];
            dx=1.0e-4;
            do
            {
                if (n<m || m<0) continue;

                gmma=1.0;
                j=n;
                // gmma is the product over k = 1..m of -0.5(n+k)(n-k+1)/k. For m = 3 and n = 5 the
                // factors are -15, -7 and -4, giving -420.
                for (k=1;k<=m;k++) gmma *= -0.5*(n+k)*(j--/k);
                // Initial guess; with n = 5, m = 3 and c2 = 1.5 it is 30 - 12 + 0.75 = 18.75.
                v[0]=n*(n+1)-m*(m+1)+c2/2.0;
                // Starting dx inside -1 keeps clear of the 1 - x*x divisor in derivs, which is
                // zero at x = -1.
                x1=-1.0+dx;
                x2=0.0;
                nt.newt(v,Mshoot);
                // Check is true when newt failed, and that case is reported as a bad initial
                // guess.
                f = nt.Check;
                if (f)
                {
                    try
                    {
                        throw new System.Exception();
                    }
                    catch (System.Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("shoot failed; bad initial guess", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
                else
                {
                    sss = "\tmu(m,n) = " + System.Convert.ToString(v[0]);
                    break;
                }
            } while (true);
        }

        double[] Mshoot(double[] v)
        {
            double[] F;
            F= new double[3];
            Shoot sh = new Shoot(3);
            Function.DoubleDoubleAIntToDoubleA loadv=new Function.DoubleDoubleAIntToDoubleA(this.load);
            Function.DoubleDoubleAToDoubleA scof=new Function.DoubleDoubleAToDoubleA(this.score);
            Function.DoubleDoubleAToDoubleA derv=new Function.DoubleDoubleAToDoubleA(this.derivs);
            // Each call builds a fresh Shoot, integrates the 3 components from x1 to x2 with this
            // trial v, and copies the residual into a new array.
            sh.shoot(3,x1,x2,v,derv,loadv,scof);
            for (int g = 0; g < sh.F.Length; g++) F[g] = sh.F[g];
            return F;
        }

        //loads the starting values of the integration for 
        //the bounded Legendre function P(m,n) (x)
        double[] load(double x1, double[] v,int nvar)
        {
            // The sign of the starting value follows the parity of n - m; for n = 5 and m = 3 the
            // difference is even, so f = gmma.
            double f=((n-m)%2==1 ? -gmma : gmma);
            double[] y=new double[nvar];
            // y[2] carries the eigenvalue as a constant component, which derivs keeps fixed by
            // giving it a zero derivative.
            y[2] = v[0];
            // The slope comes from the series near the endpoint, and y[0] is then stepped forward
            // from f by dx.
            y[1] = -(y[2] - c2) * f / (2.0 * (m + 1));
            y[0] = f + y[1] * dx;
            return y;
        }

        //takes the final values of the integration and checks the 
        //boundary condition of the Legendre function at x = 0; 
        double[] score(double xf, double[] y)
        {
            double[] a=new double[y.Length];
            // Odd n - m requires the function to vanish at x = 0, and even n - m requires the
            // slope to vanish; only a[0] is set, and the other entries stay 0.
            a[0] = (((n - m) %2 == 1) ? y[0] : y[1]);
            return a;
        }

        double[] derivs(double x, double[] y)
        {
            double[] res = new double[y.Length];
            res[0] = y[1];
            res[1] = (2.0*x*(m+1.0)*y[1]-(y[2]-c2*x*x)*y[0])/(1.0-x*x);
            res[2] = 0.0;
            return res;
        }
    }
}
