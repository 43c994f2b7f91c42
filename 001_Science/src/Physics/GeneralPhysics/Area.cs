namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Scalar with dimension L^2; mSQUARE reads and writes the value in square metres.
	/// </summary>
	public class Area : Scalar
	{
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=2;
			DimensionTime=0;
		}

		public Area() {SetDim();}

		public double mSQUARE
		{
			get{return Magnitude;}
			set{Magnitude=value;}
		}

		public override string ToString()
		{
			return base.ToString()+"(m^2)";
		}
	}
}
