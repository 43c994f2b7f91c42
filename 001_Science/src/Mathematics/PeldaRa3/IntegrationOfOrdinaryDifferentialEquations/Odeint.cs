using System;
using System.Linq;

namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
    /* Integrates over a specified interval x1 to x2 of a set of n ordinary differential equations with specified initial
    values. On input, ystart stores the vector of initial values, nvar is the number of  equations, atol and rtol are the 
    desired absolute and relative tolerance for the result. The stepsize is selected by two other parameters: h1 is an estimate of the
    first stepsize to be attempted, and hmin is the minimum allowed step size. On output, nok and nbad give the number of
    steps that were accepted and rejected through the integration. ystart returns the values of the function at the termi-
    nation of the integration. An output object is included in the Odeint constructor. Optionally, solutions may be stored in
    vectors stored in the output object. This is enabled by passing a non-zero integer in the output objects constructor. The
    Output object has a public method Out that saves the solution at the appropriate intervals. Alternatively, the method
    may take a stepper object s, thus a method has been added that takes an stepper object s as a parameter and saves
    the outputs from that object. Integration continues until the values pass x2 in either direction. If x1 is greater than x2, then
    integration is in the negative direction. */

    public class Odeint
    {  
        private int nvar;
        private double x1;
        private double x2;
        private double hmin;
        private bool dense;
        private double[] y;
        private double[] dydx;
        private double[] ystart;
        private  Output Out;
        private  StepperBase s;
        private int nstp;
        private double x;
        private double h;
        public int nok;
        public int nbad;
        private  int MAXSTP = 50000;
        private  double EPS = 1.0e-06;

        public Odeint(double[] ystartt, double xx1, double xx2, double atol, double rtol, double h1, double hminn,
            Output outt, StepperBase s1)
        {
            nvar = ystartt.Length;
            y = new double[nvar];
            dydx = new double[nvar];
            ystart = ystartt;
            x = xx1;
            nok = 0;
            nbad = 0;
            x1 = xx1;
            x2 = xx2;
            hmin = hminn;
            dense = outt.dense;
            Out = outt;
            s1.atol = atol;
            s1.rtol = rtol;
            s1.dense = outt.dense;

            s = s1;
            // The initial step takes the sign of the integration direction x2 − x1.
            h = SIGN(h1, x2 - x1);
            for (int i = 0; i < nvar; i++)
                y[i] = ystart[i];

            // Output arrays are sized from the stepper's equation count.
            Out.init(s1.neqn, x1, x2);
        }

        double SIGN(double a, double b)
        {
            return (b >= 0.0 ? Math.Abs(a) : (-Math.Abs(a)));
        }

        //PeldaRa integration function.
        public void integrate()
        {
            dydx = s.derivs(x, y);
            if (dense)
                Out.Out(-1, x, y, s, h);
            else Out.save(x, y);  // Store initial values.
            for (nstp = 0; nstp < MAXSTP; nstp++)
            {   // Take at most MAXSTP steps.
                // The factor 1.0001 clips a step that would just miss x2, avoiding a tiny final
                // step.
                if ((x + h * 1.0001 - x2) * (x2 - x1) > 0.0) h = x2 - x;

                /* If stepsize can overshoot, decrease. */
                s.step(ref x, y, dydx, h);

                // A step counts as good only when the stepper did not shrink h.
                if (s.hdid == h) ++nok;
                else ++nbad;

                if (dense)
                    Out.Out(nstp, x, y, s, s.hdid);
                else
                    Out.save(x, y);
                // Reaching or passing x2 in the direction of integration ends the run.
                if ((x - x2) * (x2 - x1) >= 0.0)
                {
                    for (int i = 0; i < nvar; i++)
                        ystart[i] = y[i];     // Normal exit.
                    // Ensures the final point is saved when the last stored x is not already at
                    // x2.
                    if (Out.kmax > 0 && Math.Abs(Out.xsave[Out.count - 1] - x2) >
                        (100.0 * Math.Abs(x2) * EPS))
                        Out.save(x, y);
                    return;
                }

                // After the message the exception is rethrown, so integration stops rather than
                // proceeding with the too-small step.
                if (Math.Abs(s.hnext) <= hmin)
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("Step size too small in Odeint", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        throw;
                    }
                h = s.hnext;
            }
            try
            {
                throw new Exception();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Too many steps in routine Odeint", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                throw;
            }
        }
    }
}
