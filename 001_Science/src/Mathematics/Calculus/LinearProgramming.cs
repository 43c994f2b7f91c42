/*
 * Collects linear constraints, builds a tableau from them and the objective, and solves it with
 * Simplx. Constraint sorts each constraint by its relation string into one of three flat
 * coefficient lists, with a matching right-hand-side list and a count for each kind. Compute reads
 * the groups back in the order less, greater, equal and negates every coefficient. When
 * Net.Check() passes, it calls simplx and copies the objective value and the basic variable values
 * out of the tableau. ObjectiveFunction must be set before Compute, and Result reads simplx.Icase,
 * so it describes the latest solve.
 */
using System;
using System.Windows.Forms;
using System.Collections;


namespace Science.Mathematics.Calculus
{
    public class LinearProgramming
    {
        #region Variables
        /// <summary>
        /// Objective whose coefficient count m fixes the number of tableau columns and the number
        /// of coefficients Compute reads for each constraint.
        /// </summary>
        LinearFunction z;
        /// <summary>
        /// Coefficients of every "&lt;=" constraint, appended one after another into a single flat
        /// list; rless holds their right-hand sides in the same order.
        /// </summary>
        ArrayList less = new ArrayList();
        ArrayList greater = new ArrayList();
        ArrayList equal = new ArrayList();
        /// <summary>
        /// Number of constraints of each kind; Compute uses these counts, not the list lengths, to
        /// decide how many rows to fill.
        /// </summary>
        int nless = 0;
        int ngreater = 0;
        int nequal = 0;
        ArrayList rless = new ArrayList();
        ArrayList rgreater = new ArrayList();
        ArrayList requal = new ArrayList();

        /// <summary>
        /// Stays null until a Compute call passes the check; moof then holds c[0,0] after simplx.
        /// </summary>
        double[] solution;
        double moof;
        Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions.Simplx simplx = new Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions.Simplx();
        #endregion
        #region Constructor
        public LinearProgramming() { }
        #endregion
        #region Procedures
        public LinearFunction ObjectiveFunction 
        {
            set { z = value; }
        }

        
        /// <summary>
        /// Each call appends all of f's coefficients, while Compute reads exactly m per constraint,
        /// so f must have as many coefficients as the objective or later rows shift.
        /// </summary>
        public void Constraint(LinearFunction f, string lessGreaterEqual, double b) 
        {
            // A negative b only shows an error box; execution then continues and the constraint is
            // stored as given.
            if (b < 0) 
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception E)
                {
                    MessageBox.Show("Bad right hand side input value",
                        "Invalid negative value", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                } 
            }
            // The string is compared exactly, so anything other than "<=" or ">=", including "="
            // or a typo, lands in the equal group.
            if (lessGreaterEqual == "<=") 
            {
                double[] ff = f.Coefficient;
                for (int i = 0; i < ff.Length; i++)
                {
                    double data = (double)ff[i];
                    less.Add(data);
                }
                nless++;
                rless.Add(b);
            }
            else if (lessGreaterEqual == ">=")
            {
                double[] ff = f.Coefficient;
                for (int i = 0; i < ff.Length; i++)
                {
                    double data = (double)ff[i];
                    greater.Add(data);
                }
                ngreater++;
                rgreater.Add(b);
            }
            else 
            {
                double[] ff = f.Coefficient;
                for (int i = 0; i < ff.Length; i++)
                {
                    double data = (double)ff[i];
                    equal.Add(data);
                }
                nequal++;
                requal.Add(b);
            }
        }
        /// <summary>
        /// Resets lists and counts together so that they stay in step; the objective, the last
        /// solution and moof are kept.
        /// </summary>
        public void ClearConstraint() 
        {
            less.Clear();
            greater.Clear();
            equal.Clear();
            nless = 0;
            ngreater = 0;
            nequal = 0;
            rless.Clear();
            rgreater.Clear();
            requal.Clear();
        }
        public void Compute() 
        {
            //c[0, index] = the index of array in row (left to right)
            //index value in c[i,0] = the index of array column (top to bottom).

            //index array rows and columns must begin at zero.
            //constraints data begin at index 1.
            //c[0,0] = 0
            int nc = nless + ngreater + nequal;
            int m = z.Coefficient.Length;
            
            // One objective row, nc constraint rows and one extra row left at zero, by one
            // right-hand-side column plus m coefficient columns; m = 2 with one "<=" and one ">="
            // gives a 4 x 3 array.
            double [,] c = new double [nc+2,m+1];
            int[] izrov = new int[m];
            int[] iposv = new int[nc];

            c[0, 0] = 0;
            // Running read positions into the flat lists, each advancing by m per constraint, e.g.
            // the second "<=" row starts at less[m].
            int ifirst_less = 0;
            int ifirst_greater = 0;
            int ifirst_equal = 0;
            for (int j = 0; j < m; j++) 
            {
                c[0,j+1] = z.Coefficient[j];
            }
            //fill the less elements in array c
            for (int i = 0; i < nless; i++) 
            {
                c[1 + i, 0] = Convert.ToDouble(rless[i]);
                for (int j = 0; j < m; j++, ifirst_less++) 
                {
                    // Coefficients are written negated next to the unnegated right-hand side in
                    // column 0.
                    c[1+i,j+1] = -Convert.ToDouble(less[ifirst_less]);
                }
            }
            //fill the greater elements in array c
            for (int i = 0; i < ngreater; i++)
            {
                c[1+nless+i, 0] = Convert.ToDouble(rgreater[i]);
                for (int j = 0; j < m; j++, ifirst_greater++)
                {
                    c[1+nless+i, j + 1] = -Convert.ToDouble(greater[ifirst_greater]);
                }
            }
            //fill the equal elements in array c
            for (int i = 0; i < nequal; i++)
            {
                c[1+nless+ngreater+i, 0] = Convert.ToDouble(requal[i]);
                for (int j = 0; j < m; j++, ifirst_equal++)
                {
                    c[1+nless+ngreater+i, j + 1] = -Convert.ToDouble(equal[ifirst_equal]);
                }
            }
            // If the check fails, a message box is shown and solution and moof keep their earlier
            // values.
            if (Net.Check())
            {
                simplx.simplx(c, nc, m, nless, ngreater, nequal, izrov, iposv);
                moof = c[0, 0];
                solution = new double[m];
                // iposv entries are read as 1-based variable numbers; entries above m are skipped
                // and unlisted variables stay 0, e.g. m = 2 and iposv = [2, 3] set only
                // solution[1] = c[1,0].
                for (int i = 0; i < nc; i++) 
                {
                    if (iposv[i] <= m) 
                    {
                        solution[iposv[i] - 1] = c[1 + i, 0];
                    }
                }
            }
            else 
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception E)
                {
                    MessageBox.Show("Please support our authors.",
                        "Invalid user", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } 
            
            }
            
            
                
        }
        #endregion
        #region Properties
        
        public double[] MaximumAt
        {
            get { return solution; }
        }
        public double MaximumOfObjectiveFunction
        {
            get { return moof; }
        }
        /// <summary>
        /// Icase 0 and 1 map to their own texts; every other value reports infeasible constraints.
        /// </summary>
        public string Result
        {
            get
            {
                if (simplx.Icase == 0)
                {
                    return "A finite solution is found.";
                }
                else if (simplx.Icase == 1)
                {
                    return "The objective function is unbounded.";
                }
                else
                {
                    return "No solution satisfies the given constraints.";
                }
            }
        }
        #endregion
    }
}
