namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
    /// "Domain3D" class - represents a three dimensional domain of a
    /// smooth function from the space to the number.
	///
	/// The box given by the lower and upper bounds of x, y and z and
	/// the condition functions (each must be below 0 inside) confine
	/// the domain of the function.
	/// </summary>
	public class Domain3D
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="Domain3D"/> class.
        /// </summary>
        public Domain3D()
        { }

        private double xf, xt, yf, yt, zf, zt;

        private Function.ToLastType<double, double, double, double[]> cf3;

		/// <summary>
		/// Sets the condition functions less than zero.
		/// </summary>
        public Function.ToLastType<double, double, double, double[]> ConditionFunctionsLessThanZero
        {
            set
            {
                // Each returned value must be below 0 for the point to be inside the domain.
                cf3 = value;
            }
        }

		/// <summary>
        /// Gets or sets the lower bound of X.
		/// </summary>
        public double LowerBoundOfX
        {
            get { return xf; }
            set { xf = value; }
        }

		/// <summary>
        /// Gets or sets the upper bound of X.
		/// </summary>
        public double UpperBoundOfX
        {
            get { return xt; }
            set { xt = value; }
        }

		/// <summary>
        /// Gets or sets the lower bound of Y.
		/// </summary>
        public double LowerBoundOfY
        {
            get { return yf; }
            set { yf = value; }
        }

		/// <summary>
        /// Gets or sets the upper bound of Y.
		/// </summary>
        public double UpperBoundOfY
        {
            get { return yt; }
            set { yt = value; }
        }

		/// <summary>
        /// Gets or sets the lower bound of Z.
		/// </summary>
        public double LowerBoundOfZ
        {
            get { return zf; }
            set { zf = value; }
        }

		/// <summary>
        /// Gets or sets the upper bound of Z.
		/// </summary>
        public double UpperBoundOfZ
        {
            get { return zt; }
            set { zt = value; }
        }

		/// <summary>
        /// Checks the (x,y,z).
		/// </summary>
		/// <returns>Whether (x,y,z) belongs to the domain of a function.</returns>
        public bool Check(double x, double y, double z)
        {
            double[] c = cf3(x, y, z);
            for (int i = 0; i < c.Length; i++)
                if (c[i] >= 0)
                    return false;
            return true;
        }
	}
} // End of namespace Science.Mathematics.VectorCalculus
