namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Acceleration.
	/// </summary>
	public class Acceleration : Vector
	{
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=1;
			DimensionTime=-2;
		}

		public Acceleration() {SetDim();}

		/// <summary>
		/// Average acceleration over t.Interval; the final velocity comes first.
		/// </summary>
		public Acceleration(Velocity vFinal, Velocity vInitial, Time t)
		{
			SetDim();
			X=(vFinal.X-vInitial.X)/t.Interval;
			Y=(vFinal.Y-vInitial.Y)/t.Interval;
			Z=(vFinal.Z-vInitial.Z)/t.Interval;
		}

		/// <summary>
		/// Instantaneous acceleration, the time derivative of v (VectorFunctionOfTime) at t.
		/// </summary>
		public Acceleration(Velocity v, Time t)
		{
			SetDim();
			Vector acc;
			acc=VectorCalculus.TimeDerivative(v, t);
			X=acc.X;
			Y=acc.Y;
			Z=acc.Z;
		}

		/// <summary>
		/// Newton's second law solved for the acceleration, a = F/m.
		/// </summary>
		public Acceleration(Mass m, TotalForce F)
		{
			SetDim();
			X=F.X/m.kg;
			Y=F.Y/m.kg;
			Z=F.Z/m.kg;
		}

		public override string ToString()
		{
			return base.ToString()+"(m/s^2)";
		}
	}
}
