namespace Science.Mathematics.PeldaRa3.RootFindingAndNonlinearSetsOfEquations
{
    using Unsymmeig = Science.Mathematics.LinearAlgebra.Unsymmeig;
    using System.Windows.Forms;
    #region Zrhqr Class Definition
    /// <summary>
    /// Finds all roots of a polynomial with real coefficients by computing the eigenvalues of its companion matrix.
    /// </summary>
    public class Zrhqr
    {
        ///<summary>
        /// Initializes a new instance of the <see cref="T:Zrhqr"/> class.
        ///</summary>		
        public Zrhqr()
        {
        }
        /// <summary>
        /// Given the coefficients a[0..m] of a polynomial, returns its m complex roots in rt[0..m-1].
        /// </summary>
        public void zrhqr(double[] a, Complex[] rt)
        {
            int n = a.Length - 1;
            double[,] hess = new double[n, n];
            int j;
            for (j = 0; j < n; j++)
            {
                // The first row of the companion matrix is -a[n-1-j]/a[n]. a[n] must not be zero.
                hess[0, j] = -a[n - j - 1] / a[n];
                int i = 1;
                for (; i < n; i++)
                    hess[i, j] = 0.0;
                // The subdiagonal of ones shifts each power down by one.
                if (j != n - 1) hess[j + 1, j] = 1.0;
            }
            Unsymmeig obj = new Unsymmeig(hess, false, true);
            for (j = 0; j < n; j++) rt[j] = new Complex(obj.wri[j].Real, obj.wri[j].Imaginary);
        }
    }
    #endregion
}
