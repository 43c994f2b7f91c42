namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Force.
	/// </summary>
	public class Force : Vector
	{
		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=1;
			DimensionTime=-2;
		}

		public Force() {SetDim();}

		/// <summary>
		/// Newton's second law, F = m a.
		/// </summary>
		public Force(Mass m, Acceleration a)
		{
			SetDim();
			X=m.kg*a.X;
			Y=m.kg*a.Y;
			Z=m.kg*a.Z;
		}

		/// <summary>
		/// Conservative force, F = -grad U, at the position r. U must have its
		/// ScalarFunctionOfPosition set.
		/// </summary>
		public Force(PotentialEnergy U, Position r)
		{
			SetDim();
			Vector grad=VectorCalculus.Gradient(U, r);
			X=-grad.X;
			Y=-grad.Y;
			Z=-grad.Z;
		}

		/// <summary>
		/// Returns the norm, which is non-negative whatever the direction.
		/// </summary>
		public double N {get{return Norm;}}

		public override string ToString()
		{
			return base.ToString()+"(N)";
		}
	}
}
