namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Angle as a vector along the rotation axis, in radians (dimensionless).
	/// </summary>
	public class AngleVector : Vector
	{
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=0;
			DimensionTime=0;
		}

		public AngleVector() {SetDim();}

		/// <summary>
		/// Angle at tFinal: the initial angle plus the integral of the angular velocity
		/// (VectorFunctionOfTime) from tInitial to tFinal.
		/// </summary>
		public AngleVector(Time tInitial, AngleVector thetaInitial, AngularVelocity omega, Time tFinal)
		{
			SetDim();
			Vector dTheta=VectorCalculus.TimeIntegral(omega, tInitial, tFinal);
			X=thetaInitial.X+dTheta.X;
			Y=thetaInitial.Y+dTheta.Y;
			Z=thetaInitial.Z+dTheta.Z;
		}

		public override string ToString()
		{
			return base.ToString()+"(rad)";
		}
	}
}
