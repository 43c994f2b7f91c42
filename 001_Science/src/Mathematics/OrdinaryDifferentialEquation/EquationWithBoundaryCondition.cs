/*
 * Solves a boundary value problem by shooting. Solve copies the initial guess, sizes the result
 * lists from BoundaryCondition.Load, and hands the parameters and Mshoot to Newt. Each Mshoot call
 * runs shoot, which reloads the start values, integrates with Odeint from Start to End and stores
 * Score's output in f. X and Solution therefore hold the trajectory of the last integration Newt
 * ran.
 */
using System;
using Science.Mathematics.PeldaRa.IntegrationOfOrdinaryDifferentialEquations;
using Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations;
using Science.Mathematics.PeldaRa.EvaluationOfFunctions;
using System.Windows.Forms;
using System.Collections;

namespace Science.Mathematics.OrdinaryDifferentialEquation
{
    public class EquationWithBoundaryCondition
    {
        ArrayList[] yp;
        ArrayList xp = new ArrayList();


        Function.DoubleDoubleAToDoubleA fdf;
        
        

        BoundaryCondition bc;

        double[] initialpara;
        double[] variable;
        double[] parameter;
        double[] f;


        /// <summary>
        /// Output spacing handed to Odeint as Dxsav; EPS is its accuracy tolerance.
        /// </summary>
        double dxsav = 0.1;
        double EPS = 1e-6;
        
        
        public EquationWithBoundaryCondition() { }

        public ArrayList X
        {
            get { return xp; }

        }
        public ArrayList[] Solution
        {
            get { return yp; }
        }
        public Function.DoubleDoubleAToDoubleA FirstDerivativeFunction
        {
            set { fdf = value; }
        }
        public BoundaryCondition Condition
        {
            set { bc = value; }
        }
        public double[] InitialGuess
        {
            set { initialpara = value; }
        }

        public double ApproximateInterval
        {
            get { return dxsav; }
            set { dxsav = value; }
        }
        public void  Solve()
        {
            parameter = new double[initialpara.Length];
            for (int i = 0; i < parameter.Length; i++) parameter[i] = initialpara[i];
            // Load is called once only to learn the variable count, then again for the actual
            // start values.
            int load_lenth = bc.Load.Invoke(bc.Start, parameter).Length;
            variable = new Double[load_lenth];
            
            yp = new ArrayList[load_lenth];
            for (int i = 0; i < load_lenth; i++) yp[i] = new ArrayList();
            variable = bc.Load.Invoke(bc.Start,parameter);
            Function.DoubleAToDoubleA fda = new Function.DoubleAToDoubleA( Mshoot);
           
            Newt newtonRaphson = new Newt(parameter.Length);
            // Newt receives its own copy of the guess array, so InitialGuess is not overwritten.
            newtonRaphson.newt(parameter, fda);
            // When Check is true an error box is shown; the lists keep whatever the last shot
            // produced.
            if (newtonRaphson.Check) try
                {
                    throw new Exception();
                }
                catch (Exception E)
                {
                    MessageBox.Show("shoot failed; bad initial guess",
                        "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            
           
          }
       
        /// <summary>
        /// Score must return no more values than there are parameters, since criterion has
        /// parameter.Length slots and is filled for each entry of f.
        /// </summary>
        private double[] Mshoot(double[] parameter) 
        { 

            double[] criterion = new double[parameter.Length];
            
           double x1 = bc.Start;
            double x2 = bc.End;
            shoot(variable.Length, x1, x2, variable, parameter, fdf, bc);
            for (int i = 0; i < f.Length; i++) criterion[i] = f[i];
            return criterion;
        }

        private void shoot(int nvar, double x1, double x2, double[] v, double[] p, Function.DoubleDoubleAToDoubleA derivs, BoundaryCondition boundaryCondition)
        {
            double hmin = 0.0;

            // First trial step is one hundredth of the interval, e.g. Start 0 and End 2 give 0.04;
            // hmin 0 sets no minimum step.
            double dx = (x2 - x1) / 100;

            // Reloading from p makes each shot start from fresh boundary values rather than from
            // the previous shot's end state.
            variable = boundaryCondition.Load(x1, p);

            xp.Clear();
            for (int i = 0; i < nvar; i++) 
            {
                yp[i].Clear(); 
            }
            
            Odeint odeint = new Odeint(variable.Length);
            odeint.Dxsav = dxsav;
            odeint.odeint(variable,nvar, x1, x2, EPS, dx, hmin, derivs);

            
            // The lists cleared above are then replaced by Odeint's own lists.
            xp = odeint.Xp;
            yp= odeint.Yp;

            // Score sees variable after the Odeint call, together with x2 and p.
            f = boundaryCondition.Score(x2,variable,p);

        }
    }
}
