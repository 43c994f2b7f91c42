namespace Science.Mathematics.Calculus
{
	/// <summary>
    /// "LinearFunction" class - represents a linear function.
	/// </summary>
	public class LinearFunction
	{
		// Do not translate the following lines into some other languages.
		// These lines have to be in English only.
		double[] a;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearFunction"/> class.
        /// </summary>
		public LinearFunction() 
		{}

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearFunction"/> class.
        /// </summary>
        /// <param name="coefficient">The coefficient.</param>
        public LinearFunction(double[] coefficient)
		{
			// Keeps the caller's array by reference, so later changes to it change this function.
			a = coefficient;
		}

        /// <summary>
        /// Gets or sets the coefficient.
        /// </summary>
        /// <value>The coefficient.</value>
		public double[] Coefficient
		{
			get
			{
				return a;
			}
			set 
			{
				a = value;
			} 
		}

        /// <summary>
        /// Maps from a vector to a number.
        /// </summary>
        /// <param name="x">The vector x.</param>
        /// <returns>A number.</returns>
		public double DoubleAToDouble(double[] x)
		{
			double sum = 0.0;
			for(int i=0; i<a.Length; i++)
                sum = sum + a[i] * x[i];
			return sum;
		}
	
	}
} // End of namespace Science.Mathematics.Calculus
