namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// "Surface" class - represents a surface given by a parameterization
	/// of two parameters.
	/// </summary>
	public class Surface
	{
        /// <summary>
        /// Maps (parameter1, parameter2) to a position on the surface.
        /// </summary>
        private Parameterization g;
        /// <summary>
        /// The parameter ranges are plain stored values; nothing here checks that a start is below
        /// its end.
        /// </summary>
        private double start1, end1, start2, end2;

        /// <summary>
        /// Maps two parameters to a position on the surface.
        /// </summary>
        /// <param name="parameter1">The first parameter.</param>
        /// <param name="parameter2">The second parameter.</param>
        /// <returns>The position.</returns>
        public delegate Position Parameterization(double parameter1, double parameter2);

		/// <summary>
		/// Initializes a new instance of the <see cref="Surface"/> class.
		/// </summary>
        public Surface()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Surface"/> class.
        /// </summary>
        /// <param name="parameterToPosition">The parameterization.</param>
        public Surface(Parameterization parameterToPosition)
        {
            g = parameterToPosition;
        }

        /// <summary>
        /// Gets or sets the parameterization.
        /// </summary>
        /// <value>The parameterization.</value>
        public Parameterization ParameterToPosition
        {
            get
            {
                return g;
            }
            set
            {
                g = value;
            }
        }

        /// <summary>
        /// Gets or sets the start value of the first parameter.
        /// </summary>
        /// <value>The start value.</value>
        public double Parameter1StartValue
        {
            get
            {
                return start1;
            }
            set
            {
                start1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the end value of the first parameter.
        /// </summary>
        /// <value>The end value.</value>
        public double Parameter1EndValue
        {
            get
            {
                return end1;
            }
            set
            {
                end1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the start value of the second parameter.
        /// </summary>
        /// <value>The start value.</value>
        public double Parameter2StartValue
        {
            get
            {
                return start2;
            }
            set
            {
                start2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the end value of the second parameter.
        /// </summary>
        /// <value>The end value.</value>
        public double Parameter2EndValue
        {
            get
            {
                return end2;
            }
            set
            {
                end2 = value;
            }
        }
	}
} // End of namespace Science.Physics.GeneralPhysics
