namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Magnetic field, in tesla.
	/// </summary>
	public class MagneticField : Vector
	{
		/// <summary>
		/// The field point of the last BiotSavartLaw call, read by SeparationOverCube.
		/// </summary>
		private Position fieldPoint;

		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=0;
			DimensionTime=-1;
			DimensionCharge=-1;
		}

		public MagneticField() {SetDim();}

		/// <summary>
		/// Biot-Savart law: sets this field to B(r) = mu0 I/(4 pi) times the integral of
		/// dl' x (r - r')/|r - r'|^3 along the wire l (the current flows the way the parameter
		/// grows).
		/// </summary>
		public void BiotSavartLaw(ElectricCurrent I, Line l, Position r)
		{
			SetDim();
			fieldPoint=r;
			Vector integrand=new Vector(new Vector.FunctionOfPosition(SeparationOverCube));
			// LineIntegralCross integrates integrand x dl', the reverse of dl' x integrand, so the
			// sign is turned in the factor.
			Vector integral=VectorCalculus.LineIntegralCross(integrand, l);
			double factor=-Constant.PermeabilityOfFreeSpace*I.A/(4.0*System.Math.PI);
			X=factor*integral.X;
			Y=factor*integral.Y;
			Z=factor*integral.Z;
		}

		/// <summary>
		/// (r - r')/|r - r'|^3, with r the field point and r' a point on the wire.
		/// </summary>
		private Vector SeparationOverCube(Position rPrime)
		{
			Vector d=(Vector)fieldPoint-(Vector)rPrime;
			double dist=d.Norm;
			return (1.0/(dist*dist*dist))*d;
		}

		public override string ToString()
		{
			return base.ToString()+"(T)";
		}
	}
}
