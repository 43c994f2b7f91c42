using System;
using System.Linq;
using Science.Mathematics.PeldaRa.EvaluationOfFunctions;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
    class Qroot
    {

        //qroot статья страница 374

        //Refines the coefficients b and c of a quadratic factor x^2 + b x + c of the
        //polynomial p of degree n by Bairstow's method, starting from the values of B and C,
        //until the corrections fall below the relative tolerance eps.
        //Poldiv is used for the polynomial divisions.
        int ITMAX = 20;
        double TINY = 1.0e-6;
        double b = 0.0;
        double c = 0.0;
        public Qroot() { }

        public double B
        {
            get { return b; }
            set { b = value; }
        }
        public double C
        {
            get { return c; }
            set { c = value; }
        }

        /// <summary>
        /// Each iteration divides p twice by x² + b x + c. The two remainders give the Newton
        /// corrections for b and c.
        /// </summary>
        public void qroot(double[] p, int n, double eps)
        {
            Poldiv poldiv = new Poldiv();

            int iter;
            double a1, a2, b1, b2, f, g;
            double closer, divis, precis;
            double[] d1 = new double[n + 1];
            double[] qd = new double[n + 1];
            double[] rem = new double[n + 1];
            double[] y = new double[3];

            // y holds the monic divisor in ascending order: c, b, 1.
            y[2] = 1.0;
            for (iter = 1; iter <= ITMAX; iter++)
            {
                y[1] = this.b;
                y[0] = this.c;
                poldiv.poldiv(p, n, y, 2, d1, rem);
                f = rem[0];
                g = rem[1];
                poldiv.poldiv(d1, n - 1, y, 2, qd, rem);
                a1 = -rem[1];
                a2 = -rem[0];
                b1 = -this.c * a1;
                b2 = -this.b * a1 + a2;
                // This is the Jacobian determinant. If it is zero, divis becomes infinite and the
                // iteration does not converge.
                divis = 1.0 / (b1 * a1 - a2 * b2);
                closer = (g * a2 - f * a1) * divis;
                precis = (-g * b1 + f * b2) * divis;
                this.b += closer;
                this.c += precis;
                // Converged when both corrections are relatively small. Near-zero coefficients are
                // tested against TINY instead, so that a relative test does not fail near 0.
                if ((Math.Abs(closer) <= eps * Math.Abs(this.b) || Math.Abs(this.b) < TINY) &&
                    (Math.Abs(precis) <= eps * Math.Abs(this.c) || Math.Abs(this.c) < TINY)) return;
            }
            // Reaching this point means ITMAX iterations passed without convergence. b and c keep
            // their last values.
            try
            {
                throw new Exception();
            }
            catch (Exception E)
            {
                MessageBox.Show("Too many iterations in routine qroot",
                    "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
