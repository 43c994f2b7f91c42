namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Angular acceleration, in rad/s^2; radians count as dimensionless.
	/// </summary>
	public class AngularAcceleration : Vector
	{
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=0;
			DimensionTime=-2;
		}

		public AngularAcceleration() {SetDim();}

		/// <summary>
		/// Average angular acceleration over t.Interval; the final angular velocity comes first.
		/// </summary>
		public AngularAcceleration(AngularVelocity omegaFinal, AngularVelocity omegaInitial, Time t)
		{
			SetDim();
			X=(omegaFinal.X-omegaInitial.X)/t.Interval;
			Y=(omegaFinal.Y-omegaInitial.Y)/t.Interval;
			Z=(omegaFinal.Z-omegaInitial.Z)/t.Interval;
		}

		public override string ToString()
		{
			return base.ToString()+"(rad/s^2)";
		}
	}
}
