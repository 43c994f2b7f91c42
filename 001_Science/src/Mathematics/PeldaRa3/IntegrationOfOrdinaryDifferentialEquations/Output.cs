using System;

namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
    public class Output
    {
        public bool dense;          /*  returns true if dense output and false if no dense output. */    
        public int count;            /*  Number of output points so far. */
        public int kmax;             /*  Current maximum number of saved steps. */     
        private int nvar;             /* Number of dependent variables. */
        private  int nsave;           /* When nsave=0, no output requested (kmax=-1 in that case). When nsave>0 dense=true and output
                  requested at nsave equally spaced points using Dense-output procedures. */
        private double x1, x2;
        public double[] xsave;      /* xsave stores the independent variables at which out is called */
        public double[,] ysave;     
        //ysave stores the dependent variables at the points stored in xsave.
        private double xout;
        private double dxout;

        /// <summary>
        /// If no Output object is given in an Odeint, the default argument gives a no save Output object.
        /// </summary>
        public Output() { kmax = -1; dense=false; count=0; }

        /// <summary>
        /// kmax gives the size of output arrays xsave, ysave and is estimated based on input parameter dxsav.
        /// nsave gives the number of evenly spaced output points to be stored along with the end points.
        /// <param name="nsavee">The number of evenly spaced steps in x</param>
        /// </summary>
        public Output(int nsavee)
        {
            kmax = 500;             // Default value
            nsave = nsavee;        // Save 0 or nsav equally spaced points
            count = 0;
            // Only xsave is allocated here; ysave is sized in init once the number of equations is
            // known.
            xsave = new double[kmax];           // Will remain of size kmax.
            dense = (nsave > 0 ? true : false);
        }

        public void init(int neqn, double xlo, double xhi)
        {
            nvar = neqn;
            // kmax = −1 marks the no-save object, which allocates nothing.
            if (kmax == -1) return;
            ysave = new double[nvar, kmax];
            if (dense)
            {
                x1 = xlo;
                x2 = xhi;
                xout = x1;
                // e.g. x1 = 0, x2 = 10, nsave = 5 gives output at 0, 2, 4, 6, 8, 10.
                dxout = (x2 - x1) / nsave;
            }
        }

        private void resize()
        {
            int kold = kmax;
            // Capacity doubles, so repeated saves cost amortized constant time.
            kmax *= 2;
            double[] temp = new double[xsave.Length];
            for (int k = 0; k < xsave.Length; k++) temp[k] = xsave[k];
            xsave = new double[kmax];
            for (int k = 0; k < kold; k++) xsave[k] = temp[k];
            double[,] t1 = new double[ysave.GetLength(0), ysave.GetLength(1)];
            for (int i = 0; i < ysave.GetLength(0); i++)
                for (int j = 0; j < ysave.GetLength(1); j++)
                    t1[i, j] = ysave[i, j];

            ysave = new double[nvar, kmax];
            for (int i = 0; i < nvar; i++)
                for (int j = 0; j < kold; j++)
                    ysave[i, j] = t1[i, j];
        }

        private void save_dense(StepperBase s, double xout, double h)
        {
            if (count == kmax)
                resize();
            for (int i = 0; i < nvar; i++)
                ysave[i, count] = s.dense_out(i, xout, h);
            xsave[count++] = xout;
        }


        /// <summary>
        /// Save an x and a y(x) value.
        /// </summary>
        public void save(double x, double[] y)
        {
            // Covers the no-save object, whose kmax is −1.
            if (kmax <= 0) return;
            if (count == kmax) resize();
            for (int i = 0; i < nvar; i++)
                ysave[i, count] = y[i];
            xsave[count++] = x;
        }


        //Peldara Out function
        /// <summary>
        /// Dense output.
        /// </summary>
        /// <param name="nstp">Step number on previous call: a nonnegative integer after the first call, a -1 on the first call.</param>
        /// <param name="x">Independent variable</param>
        /// <param name="y">Dependent variable(s) at x. The point set is (xsave[i], y[i](x)).</param>
        /// <param name="s">Stepper</param>
        /// <param name="h">Current stepsize</param>
        public void Out(int nstp, double x, double[] y, StepperBase s, double h)
        {
            if (!dense) {
                try
                {
                    throw new Exception();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("dense output not set in Output!", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            if (nstp == -1)
            {
                save(x, y);            //Save initial conditions.
                // The initial point is already saved, so the next requested output moves one
                // interval on.
                xout += dxout;      //Adjust output interval.
            }
            else
            {
                // Every requested output point passed by the last step is interpolated from that
                // step, in the direction of integration.
                while ((x - xout) * (x2 - x1) > 0.0)
                {               //Save dense output wat nsave points
                    save_dense(s, xout, h);
                    xout += dxout;
                }
            }
        }
    }

}
