namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Angular momentum.
	/// </summary>
	public class AngularMomentum : Vector
	{
		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=2;
			DimensionTime=-1;
		}

		/// <summary>
		/// Angular momentum of a particle about the origin, L = r x p.
		/// </summary>
		public AngularMomentum(Position r, Momentum p)
		{
			SetDim();
			Vector l=(Vector)r%(Vector)p;
			X=l.X;
			Y=l.Y;
			Z=l.Z;
		}

		/// <summary>
		/// Angular momentum of a rigid body, L = I omega.
		/// </summary>
		public AngularMomentum(MomentOfInertia I, AngularVelocity omega)
		{
			SetDim();
			Vector l=(Tensor)I*(Vector)omega;
			X=l.X;
			Y=l.Y;
			Z=l.Z;
		}

		public override string ToString()
		{
			return base.ToString()+"(kgm^2/s)";
		}
	}
}
