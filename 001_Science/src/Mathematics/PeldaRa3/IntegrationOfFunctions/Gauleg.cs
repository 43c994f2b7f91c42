namespace Science.Mathematics.PeldaRa3.IntegrationOfFunctions
{
    /// <summary>
    /// Gauss-Legendre nodes and weights on [x1,x2].
    /// </summary>
    public class Gauleg
    {
        public Gauleg()
        {}

        /// <summary>
        /// Fills x and w (both of length n) with the abscissas and weights of the n-point
        /// Gauss-Legendre rule on [x1,x2].
        /// </summary>
        public void gauleg(double x1, double x2, double[] x, double[] w)
        {
            new PeldaRa.IntegrationOfFunctions.Gauleg().gauleg(x1, x2, x, w, x.Length);
        }
    }
}
