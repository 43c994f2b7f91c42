/*
 * Kinetic energy with dimension M·L²·T⁻². It is ½·m·|v|² from mass and velocity, or half of ω
 * times (I·ω) from a moment of inertia and an angular velocity.
 */
namespace Science.Physics.GeneralPhysics
{
	public class KineticEnergy:Scalar
	{
		private void SetDim()
		{
			DimensionMass   =  1;
			DimensionLength =  2;
			DimensionTime   = -2;
		}

		public KineticEnergy()
		{
			SetDim();
		}

		public KineticEnergy(Mass m,Velocity v)
		{
			SetDim();
			J	=	0.5*m.kg*(v.Norm*v.Norm);
		}

		public KineticEnergy(MomentOfInertia I,AngularVelocity omega)
		{
			SetDim();
			// I·ω comes from Tensor-times-Vector; the product of ω with it is assigned to a Scalar
			// and then halved.
			Scalar	s	=	(Vector)omega*((Tensor)I*(Vector)omega);
			J			=	0.5*s.Magnitude;
		}


		public double		J
		{
			get {return Magnitude;}
			set	{Magnitude	=	value;}
		}

		public override string ToString()
		{
			return base.ToString()+"(J)";
		}
	}
}
