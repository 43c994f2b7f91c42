using System;
using System.Linq;
using static Science.Mathematics.Function;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions
{
    /// <summary>
    /// Two-phase simplex over a tableau of m+2 rows by n+1 columns. Row 0 is the objective, rows
    /// 1..m are the constraints (m1 "&lt;=", then m2 "&gt;=", then m3 "="), and row m+1 is the
    /// auxiliary objective. Column 0 holds the constant terms.
    /// </summary>
    public class Simplex
    {
        private double EPS = 1.0e-6;

        public Simplex() { }
        private int icase;
        /// <summary>
        /// Outcome of the last solve. 0 means a finite optimum, 1 means the objective is unbounded,
        /// and -1 means no feasible solution.
        /// </summary>
        public int Icase
        {
            get { return icase; }
        }
        /// <summary>
        /// simp1 and simp2 do not return kp, bmax and ip. They leave them in these fields for the
        /// caller to read.
        /// </summary>
        private int kp;
        private double bmax;
        private int ip;
        
        public void simplex(
                 double[,] a, int m, int n, int m1,
                     int m2, int m3, int[] izrov, int[] iposv)
        {
            int i, jj, k, nl1;
            // l1 lists the columns still allowed to enter the basis. l3 flags the ">=" rows whose
            // artificial variable has not yet left the basis.
            int[] l1 = new int[n + 1], l3 = new int[m];
            // A bad count is only reported and the solve goes on. The row ranges used below assume
            // m equals m1+m2+m3.
            if (m != (m1 + m2 + m3))
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Bad input constraint counts in simplx", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            nl1 = n;
            // izrov and iposv use 1-based variable numbers. 1..n are the original variables and
            // n+1..n+m are slacks or artificials, one per row.
            for (k = 1; k <= n; k++) l1[k - 1] = izrov[k - 1] = k;
            for (i = 1; i <= m; i++)
            {
                // Each right-hand side must be non-negative so that the origin starts with every
                // basic variable at a non-negative value.
                if (a[i, 0] < 0.0)
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Bad input tableau in simplx", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                iposv[i - 1] = n + i;
            }
            if (m2 + m3 != 0)
            {           /* Infeasible starting origin. */
                for (i = 1; i <= m2; i++) l3[i - 1] = 1;
                for (k = 1; k <= (n + 1); k++)
                {
                    double q1 = 0.0;
                    // Summing only the ">=" and "=" rows gives the phase-one objective that
                    // measures how far the artificials are from zero.
                    for (i = m1 + 1; i <= m; i++) q1 += a[i, k - 1];
                    a[m + 1, k - 1] = -q1;
                }
                while (true)
                {
                    simp1(a, m + 1, l1, nl1, 0);  /* Find max coeff of objective */
                    // Column choices leave the objective unable to rise. A negative auxiliary
                    // value then means the artificials cannot all reach zero.
                    if (bmax <= EPS && a[m + 1, 0] < -EPS)
                    {        /* Negative obj, no feasible sol */
                        icase = -1;
                        return;
                    }
                    else if (bmax <= EPS && a[m + 1, 0] <= EPS)
                    {           /* Obj zero, feasible soln */
                        // Every artificial still basic at zero level is tried. The first one with
                        // a usable pivot column is swapped out before phase two.
                        for (ip = m1 + m2 + 1; ip <= m; ip++)
                            if (iposv[ip - 1] == (ip + n))
                            {  /* Is var artificial? */
                                simp1(a, ip, l1, nl1, 1);  /* art var drive out of basis */
                                if (bmax > EPS) break; /* exit for loop if can */
                            } /* end for */
                        // ip past m means no such artificial was swapped. The sign flip restores
                        // the ">=" rows still flagged in l3 before phase two.
                        if (ip > m)
                        {
                            for (i = m1 + 1; i <= m1 + m2; i++)
                                if (l3[i - m1 - 1] == 1)
                                    for (k = 1; k <= n + 1; k++)
                                        a[i, k - 1] = -a[i, k - 1];
                            break; /* Means no art var can be driven out.. Meaning redundant eqn. */
                        }
                    }
                    else
                    {       /* Art var still in soln w/ val != 0 Continue to minimize obj func */
                        simp2(a, m, n, kp);
                        if (ip == 0)
                        {      /* Means unbounded obj func. Should never happen for origin */
                            icase = -1;
                            return;
                        }
                    }
                    simp3(a, m + 1, n, ip, kp);  /* matrix is pivoted */
                    // An artificial from an "=" row that leaves the basis is dropped from l1 for
                    // good, so it can never re-enter.
                    if (iposv[ip - 1] >= (n + m1 + m2 + 1))
                    { /* Is art var pivoted out? yes */
                        for (k = 1; k <= nl1; k++)
                            if (l1[k - 1] == kp) break; /* Identify art var that has been pivoted out of soln. */
                        /* rm art var from further consideration */
                        nl1 = nl1 - 1;   /* reduces art var counter by one */
                        for (jj = k; jj <= nl1; jj++)
                            l1[jj - 1] = l1[jj + 1 - 1];  /* removes art var from set of vars we consider */
                    }
                    else
                    {  /* art var not pivoted out */
                        // A ">=" row's artificial leaving the basis for the first time has its
                        // column negated and offset by one. This turns it back into the row's
                        // surplus variable.
                        if (iposv[ip - 1] >= (n + m1 + 1) && l3[iposv[ip - 1] - m1 - n - 1] != 0)
                        {
                            l3[iposv[ip - 1] - m1 - n - 1] = 0;
                            a[m + 1, kp] += 1.0;
                            for (i = 1; i <= m + 2; i++) a[i - 1, kp] = -a[i - 1, kp];
                        }
                    }
                    // The entering and leaving variable numbers are swapped so that izrov and
                    // iposv stay in step with the pivoted tableau.
                    jj = izrov[kp - 1]; izrov[kp - 1] = iposv[ip - 1]; iposv[ip - 1] = jj;
                } /* end while */
            }
            while (true)
            {
                // Phase two maximises row 0 over the remaining columns and stops once no
                // coefficient exceeds EPS.
                simp1(a, 0, l1, nl1, 0);
                if (bmax <= EPS)
                {
                    icase = 0;
                    return;
                }
                simp2(a, m, n, kp);
                if (ip == 0)
                {
                    icase = 1;
                    return;
                }
                simp3(a, m, n, ip, kp);
                k = izrov[kp - 1]; izrov[kp - 1] = iposv[ip - 1]; iposv[ip - 1] = k;
            }
        }

        /// <summary>
        /// Scans the candidate columns ll[0..nll-1] of row mm. It stores the largest coefficient in
        /// bmax and its column in kp, by absolute value when iabf is nonzero. An empty list gives
        /// bmax 0 with kp unchanged.
        /// </summary>
        private void simp1(double[,] a, int mm, int[] ll, int nll, int iabf)
        {
            int k;
            double test;
            if (nll <= 0) bmax = 0.0;
            else
            {
                kp = ll[0];
                bmax = a[mm, kp];
                for (k = 1; k < nll; k++)
                {
                    if (iabf == 0) test = a[mm, ll[k]] - bmax;
                    else test = Math.Abs(a[mm, ll[k]]) - Math.Abs(bmax);
                    if (test > 0.0)
                    {
                        bmax = a[mm, ll[k]];  // k now a value in ll, so need respective col of a
                        kp = ll[k];
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Minimum-ratio test on column kp. ip is left at 0 when no row has an entry below -EPS,
        /// which means the column is unbounded.
        /// </summary>
        private void simp2(double[,] a, int m, int n, int kp)
        {
            int i, k;
            double q1, q0, qp = 0.0, q = 0.0;
            ip = 0;
            for (i = 1; i <= m; i++)  // find first i in a constraint w/ neg entry in kp col
                if (a[i, kp] < -EPS) break;
            if (i > m) return;
            q0 = -a[i, 0] / a[i, kp];
            ip = i;
            for (i = ip + 1; i <= m; i++)
            {     // cont. scanning down kp col
                if (a[i, kp] < -EPS)
                {
                    q1 = -a[i, 0] / a[i, kp];
                    if (q1 < q0) { ip = i; q0 = q1; }   // if new min ratio, record it
                    else if (q1 == q0)
                    {  // zero pivot - lexicographically
                        for (k = 1; k <= n; k++)
                        {   // find smallest lex ratio
                            qp = -a[ip, k] / a[ip, kp];
                            q = -a[i, k] / a[i, kp];
                            if (q != qp)
                                break;
                        }
                        if (q < qp) ip = i;
                    }
                } // end for i
            }
        }

        /// <summary>
        /// Pivots on a[ip,kp] across rows 0..i1 and columns 0..k1. The pivot column is scaled
        /// before the other columns are updated because those updates read it.
        /// </summary>
        private void simp3(double[,] a, int i1, int k1, int ip, int kp)
        {
            /* Matrix operations to exchange primary and slack vars. ie col changes. */
            int kk, ii;
            double pivot;
            pivot = 1.0 / a[ip, kp];
            for (ii = 1; ii <= (i1 + 1); ii++)
                if (ii - 1 != ip)
                {
                    a[ii - 1, kp] = a[ii - 1, kp] * pivot;
                    for (kk = 1; kk <= (k1 + 1); kk++)
                        if (kk - 1 != kp) a[ii - 1, kk - 1] = a[ii - 1, kk - 1] - a[ip, kk - 1] * a[ii - 1, kp];
                }
            for (kk = 1; kk <= (k1 + 1); kk++)
                if (kk - 1 != kp) a[ip, kk - 1] = a[ip, kk - 1] * -pivot;
            a[ip, kp] = pivot;
        }
    }
}
