/*
 * Wraps Fred2 and Fredin for an inhomogeneous Fredholm equation of the second kind. Solve fills
 * nodes t, values f and weights w for NumberOfPoints points on From..To, and Solution then
 * evaluates the result at At from those arrays, so Solve must run first.
 */
using System.Linq;
using Science.Mathematics.PeldaRa.IntegralEquationsAndInverseTheory;


namespace Science.Mathematics.IntegralEquation
{
    public class InhomogeneousFredholmEquationSecondKind
    {
        Function.DoubleDoubleToDouble kp;
        Function.DoubleToDouble gp;
        int n;
        double from;
        double to;
        
        double[] t;
        double[] f;
        double[] w;

        double at;
        Fredin fredin = new Fredin();
       

        public InhomogeneousFredholmEquationSecondKind() { }

        public Function.DoubleDoubleToDouble Kernel
        {
            set { kp = value; }
        }
        public Function.DoubleToDouble KernelFunction
        {
           
            set { gp = value; }
        }

        public int NumberOfPoints
        {
            get { return n; }
            set { n = value; }

        }

        public double From
        {
            get { return from; }
            set { from = value; }
        }

        public double To
        {
            get { return to; }
            set { to = value; }
        }

        /// <summary>
        /// Arrays are reallocated on each call, so changing n, From or To requires a new Solve
        /// before reading Solution.
        /// </summary>
        public void  Solve()
        {
            t = new double[n];
            f = new double[n];
            w = new double[n];
            Fred2 fred2 = new Fred2();
            fred2.fred2(n, from, to, t, f, w, gp, kp);
        }

        public double At
        {
            get { return at; }
            set { at = value; }
        }
        /// <summary>
        /// Recomputed on every read from the arrays of the last Solve, with the same kernel and
        /// function delegates.
        /// </summary>
        public double Solution
        {
            get { return fredin.fredin(at, n, from, to, t, f, w, gp, kp); }
        }
    }
}
