namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Power, in watts.
	/// </summary>
	public class Power : Scalar
	{
		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=2;
			DimensionTime=-3;
		}

		public Power() {SetDim();}

		/// <summary>
		/// Power delivered by a force to a body moving with velocity v, P = F . v.
		/// </summary>
		public Power(Force F, Velocity v)
		{
			SetDim();
			Magnitude=((Vector)F*(Vector)v).Magnitude;
		}

		public double W
		{
			get{return Magnitude;}
			set{Magnitude=value;}
		}

		public override string ToString()
		{
			return base.ToString()+"(W)";
		}
	}
}
