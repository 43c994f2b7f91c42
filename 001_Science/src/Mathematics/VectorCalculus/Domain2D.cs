namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
    /// "Domain2D" class - represents a two dimensional domain of a
    /// smooth function from the plane to the number.
	///	
	/// "Check(double xInput, double yInput)" method should be defined
    /// to decide whether (xInput, yInput) belongs to a domain of a
    /// function or not. In function definitions, there are conditions
	/// those are only available when a function is bounded, for example:
	/// In case of ln(xInput), xInput should be xInput > 0.
	///			
	///	By defining the lower bound and the upper bound of x and the
	/// lower bound and the upper bound of y and the condition of the
    /// function, the domain of the function is confined and the
	/// function is well defined. 
	/// </summary>
	public class Domain2D
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="Domain2D"/> class.
        /// </summary>
        public Domain2D()
        { }

		// Do not translate the following lines into some other languages.
		// These lines have to be in English only.
        private double xf, xt, yf, yt;

		/// <summary>
		/// Sets the condition functions less than zero.
		/// </summary>
		/// <value>The condition functions less than zero.</value>
        public Function.ToLastType<double, double, double[]> ConditionFunctionsLessThanZero
        {
            set
            {
                // Each returned value must be below 0 for the point to be inside the domain.
                cf2 = value;
            }
        }

        private Function.ToLastType<double, double, double[]> cf2;

		/// <summary>
        /// Gets or sets the lower bound of X.
		/// </summary>
        public double LowerBoundOfX
        {
            get
            {
                return xf;
            }
            set
            {
                xf = value;
            }
        }

		/// <summary>
        /// Gets or sets the upper bound of X.
		/// </summary>
        public double UpperBoundOfX
        {
            get
            {
                return xt;
            }
            set
            {
                xt = value;
            }
        }

		/// <summary>
        /// Gets or sets the lower bound of Y.
		/// </summary>
        public double LowerBoundOfY
        {
            get
            {
                return yf;
            }
            set
            {
                yf = value;
            }
        }

		/// <summary>
        /// Gets or sets the upper bound of Y.
		/// </summary>
        public double UpperBoundOfY
        {
            get
            {
                return yt;
            }
            set
            {
                yt = value;
            }
        }

        private bool doneQ = false;
        /// <summary>
        /// The number of conditions comes from the first call and is reused afterwards. A function
        /// that returns a different length later is read only up to this count.
        /// </summary>
        private int n = 0;

		/// <summary>
        /// Checks the (x,y).
		/// </summary>
		/// <param name="x">x</param>
		/// <param name="y">y</param>
		/// <returns>Whether (x,y) belongs to a domain of a function.</returns>
        public bool Check(double x, double y)
        {
            int i;
            // cf2 runs once per condition tested, so its cost repeats inside the loop. Any value
            // of 0 or more excludes the point.
            if(doneQ)
            {
                for(i=0; i<n; i++)
                if (cf2(x, y)[i] >= 0)
                    return false;
                
                return true;
            }
            else
            {   // Not yet initiated.
                // The first call also fixes n. cf2 must be set before any Check.
                n = cf2(x, y).Length;
                doneQ = true;

                for(i=0; i<n; i++)
                    if (cf2(x, y)[i] >= 0)
                        return false;
                
                return true;
            }
        }
	}
} // End of namespace Science.Mathematics.VectorCalculus
