/*
 * Torque as a Vector with dimension M·L²·T⁻². It is built from position and force using the %
 * product, evaluated once per component, or as I·α from Tensor-times-Vector. Nm returns the norm.
 */
namespace Science.Physics.GeneralPhysics
{
	public class Torque:Vector
	{
		private void SetDim()
		{
			DimensionMass   =  1;
			DimensionLength =  2;
			DimensionTime   = -2;
		}

		public Torque()
		{
			SetDim();
		}

		public Torque(Position r,Force f)
		{
			SetDim();
			X	=	((Vector)r%(Vector)f).X;
			Y			=	((Vector)r%(Vector)f).Y;
			Z			=	((Vector)r%(Vector)f).Z;
		}

		public Torque(MomentOfInertia I,AngularAcceleration alpha)
		{
			SetDim();
			Vector	v	=	(Tensor)I*(Vector)alpha;
			X			=	v.X;
			Y			=	v.Y;
			Z			=	v.Z;
		}

		public	double Nm
		{
			get	{return Norm;}
		}

		public override string ToString()
		{
			return base.ToString()+"(Nm)";
		}
	}
}
