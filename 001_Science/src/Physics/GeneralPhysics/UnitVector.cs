namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// "UnitVector" class - represents a dimensionless vector of length one.
	/// </summary>
	public class UnitVector : Vector
	{
		/// <summary>
		/// A unit vector is dimensionless in mass, length and time.
		/// </summary>
		private void SetDim()
        {// dimensionless
            DimensionMass = 0;
            DimensionLength = 0;
            DimensionTime = 0;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="UnitVector"/> class.
		/// </summary>
        public UnitVector()
        {
            SetDim();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitVector"/> class
        /// pointing in the direction of the given vector.
        /// </summary>
        /// <param name="v">The vector to be normalized.</param>
        public UnitVector(Vector v)
        {
            SetDim();
            // Divides by the norm of v, so a zero vector gives NaN components.
            X = v.X / v.Norm;
            Y = v.Y / v.Norm;
            Z = v.Z / v.Norm;
        }

        /// <summary>
        /// Gets the unit vector along the x axis.
        /// </summary>
        /// <value>The unit vector i.</value>
        public static Vector i
        {
            // Each access builds a new instance, so changing the result does not change later
            // results.
            get
            {
                Vector unit = new Vector();
                unit.X = 1.0;
                unit.Y = 0.0;
                unit.Z = 0.0;
                return unit;
            }
        }

        /// <summary>
        /// Gets the unit vector along the y axis.
        /// </summary>
        /// <value>The unit vector j.</value>
        public static Vector j
        {
            get
            {
                Vector unit = new Vector();
                unit.X = 0.0;
                unit.Y = 1.0;
                unit.Z = 0.0;
                return unit;
            }
        }

        /// <summary>
        /// Gets the unit vector along the z axis.
        /// </summary>
        /// <value>The unit vector k.</value>
        public static Vector k
        {
            get
            {
                Vector unit = new Vector();
                unit.X = 0.0;
                unit.Y = 0.0;
                unit.Z = 1.0;
                return unit;
            }
        }
	}
} // End of namespace Science.Physics.GeneralPhysics
