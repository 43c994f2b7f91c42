namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// "AngularFrequency" class - represents angular frequency defined in physics.
	/// </summary>
	public class AngularFrequency : Scalar
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AngularFrequency"/> class.
		/// </summary>
        public AngularFrequency()
        {
        }

        /// <summary>
        /// Gets or sets the angular frequency in rad/s.
        /// </summary>
        /// <value>The angular frequency.</value>
        public double radPERs
        {
            // Stores the value in Magnitude and treats it as rad/s.
            get
            {
                return Magnitude;
            }
            set
            {
                Magnitude = value;
            }
        }

		/// <summary>
		/// Gives string representing its unit.
		/// </summary>
		/// <returns>A string.</returns>
        public override string ToString()
        {
            return base.ToString() + "(rad/s)";
        }
	}
} // End of namespace Science.Physics.GeneralPhysics
