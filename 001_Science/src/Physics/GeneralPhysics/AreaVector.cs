namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Area as a vector along the normal of the surface.
	/// </summary>
	public class AreaVector : Vector
	{
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=2;
			DimensionTime=0;
		}

		public AreaVector() {SetDim();}

		/// <summary>
		/// Rectangle of sides a and b; its normal is taken along Z.
		/// </summary>
		public AreaVector(Length a, Length b)
		{
			SetDim();
			X=0.0e0;
			Y=0.0e0;
			Z=a.m*b.m;
		}

		public double mSQUARE {get{return Norm;}}

		public override string ToString()
		{
			return base.ToString()+"(m^2)";
		}
	}
}
