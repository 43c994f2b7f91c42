namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
    #region Ranpt Class Definition
    /// <summary>
    /// Returns a point in a D-dimensional hypervolume, given the coordinates of the ‘lower-left’ and ‘upper-right’ corners.
    /// Used by the Miser Monte Carlo routine.
    /// Press, W.H., and Farrar, G.R. 1990, Recursive Stratified Sampling for Multidimensional Monte Carlo Integration,
    /// Computers in Physics, v. 4, pp. 190-195.[1]
    /// </summary>
    public class Ranpt
    {
        #region Class Variables
        private Ran obj;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Ranpt"/> class.
        /// </summary>
        /// <param name="idum">The idum.</param>
        public Ranpt(ulong idum)
        {
            obj = new Ran(idum);
        }
        #endregion
        #region Method
        /// <summary>
        /// Determines a point in a D-dimensional hypervolume, given the coordinates of the 'lower-left' and 'upper-right' corners.
        /// </summary>
        /// <param name="pt">pt must be initialized with dimension D; it receives the point.</param>
        /// <param name="regn">The D 'lower-left' coordinates of the region followed by its D 'upper-right' coordinates.</param>
        public void ranpt(double[] pt, double[] regn)
        {
            int j;
            // The dimension comes from pt, so regn must hold at least 2·pt.Length values: the
            // lower corner followed by the upper corner.
            int Dim = pt.Length;
            // Each coordinate is drawn uniformly between regn[j] and regn[Dim+j], using one doub()
            // call per dimension in index order.
            for (j = 0; j < Dim; j++) pt[j] = regn[j] + (regn[Dim + j] - regn[j]) * obj.doub();
        }
        #endregion
    }
    #endregion
}
