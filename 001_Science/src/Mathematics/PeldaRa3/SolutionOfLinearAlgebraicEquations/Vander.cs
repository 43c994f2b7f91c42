namespace Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations
{
    #region Vander Class Definition
    /// <summary>
    /// Solves the Vandermonde linear system sumlij(xi)wj=qi (i=1...n). Input consists of the vectors x[1..n] and q[1..n];
    /// the vector w[1..n] is output.
    /// </summary>
    public class Vander
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:vander"/> class.
        /// </summary>
        public Vander()
        {
        }
        /// <summary>
        /// Solves the Vandermonde linear system sumlij(xi)wj=qi (i=1...n). Input consists of vectors x[1..n] and q[1..n];
        /// w[1..n] is an output.
        /// </summary>
        /// <param name="x">The x values.</param>
        /// <param name="w">The output solution.</param>
        /// <param name="q">The right-hand side.</param>
        public void vander(double[] x, double[] w, double[] q)
        {
            int i, j, k;
            int n = q.Length;
            double b, s, t, xx;
            double[] c = new double[n];
            if (n == 1) w[0] = q[0];
            else
            {
                for (i = 0; i < n; i++) c[i] = 0.0;
                // c holds the coefficients of Π(x - x_i), built up one factor at a time. The x
                // values must be distinct.
                c[n - 1] = -x[0];
                // Coefficients c[i] of the master polynomial pn(x) are found by recursion.
                for (i = 1; i < n; i++)
                {
                    xx = -x[i];
                    for (j = n - 1 - i; j < n - 1; j++)
                        c[j] += xx * c[j + 1];
                    c[n - 1] += xx;
                }
                for (i = 0; i < n; i++)
                {
                    xx = x[i];
                    // Each factor is evaluated in turn.
                    t = b = 1.0;
                    s = q[n - 1];
                    k = n - 1;
                    for (j = 1; j < n; j++)
                    {
                        int k1 = k - 1;
                        // Synthetic division by (x - x_i) gives b; t accumulates the value of the
                        // quotient at x_i.
                        b = c[k] + xx * b;
                        s += q[k1] * b;
                        t = xx * t + b;
                        k = k1;
                    }
                    // Divide the result to get the coefficients of the numberator polynomial pn(x)=pn(x)/(x - xi).
                    w[i] = s / t;
                }
            }
        }
    }
    #endregion
}
