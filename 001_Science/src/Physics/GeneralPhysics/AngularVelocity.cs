namespace Science.Physics.GeneralPhysics
{
	using System.Windows.Forms;

	/// <summary>
	/// <para>An angular velocity is the rate of change (in radians per second) of the angular position of a rotating body with respect to time.</para>
	/// </summary>
	public class AngularVelocity : Vector
	{
		/// <summary>
		/// The dimensions mark this as 1/s; radians count as dimensionless.
		/// </summary>
		private void SetDim ()
		{
			DimensionMass = 0;
			DimensionLength = 0;
			DimensionTime = -1;
		}

		public AngularVelocity() : base ()
		{
			SetDim ();
		}

		public double radPERs
		{
			get 
			{
				// radPERs is the angular speed, the norm of the vector, and not one of its
				// components.
				return this.Norm;
			}
		}

		///<summary>
		///<para>This constructor gets an angular velocity when initial angle and final angle and time duration are given.</para>
		///</summary>
		public AngularVelocity (AngleVector thetai, AngleVector thetaf, Time t)
		{
			SetDim ();

			// This is the average rate over t.Interval; a zero interval gives infinity or NaN.
			X = (thetaf.X - thetai.X) / t.Interval;
			Y = (thetaf.Y - thetai.Y) / t.Interval;
			Z = (thetaf.Z - thetai.Z) / t.Interval;
		}

		///<summary>
		///<para>This constructor gets an angular velocity when an angle and time duration are given.</para>
		///</summary>
		public AngularVelocity (AngleVector angle, Time t)
		{
			SetDim ();

			Vector v = VectorCalculus.TimeDerivative (angle, t);

			this.X = v.X;
			this.Y = v.Y;
			this.Z = v.Z;
		}

		///<summary>
		///<para>This constructor gets an angular velocity when initial angular velocity and angular acceleration and time duration are given.</para>
		///</summary>
		public AngularVelocity (Time tInitial, AngularVelocity oInitial, AngularAcceleration a, Time tFinal)
		{
			SetDim ();

			Vector v = VectorCalculus.TimeIntegral (a, tInitial, tFinal);

			// This is ω(tf) = ω(ti) + ∫α dt from tInitial to tFinal.
			this.X = oInitial.X + v.X;
			this.Y = oInitial.Y + v.Y;
			this.Z = oInitial.Z + v.Z;
		}

		///<summary>
		///<para>This method overrides ToString() to show that the unit of an angular velocity is radian per second.</para>
		///</summary>
		public override string ToString()
		{
			return base.ToString()+"(rad/s)";
		}
	}
}
