/*
 * A scalar with the dimensions of length over time, whose magnitude is read and written in metres
 * per second.
 */
namespace Science.Physics.GeneralPhysics
{
	public class Speed:Scalar
	{

		private void SetDim()
		{
			this.DimensionMass=0;
			this.DimensionLength=1;
			this.DimensionTime=-1;
		}
		
		public Speed()
		{
			this.SetDim();
		}
		
		/// <summary>
		/// Keeps only the Norm of v and drops its direction.
		/// </summary>
		public Speed(Velocity v)
		{
			this.SetDim();
			Magnitude=v.Norm;
		}
		
		public double mPERs
		{
			get
			{
				return Magnitude;
			}
			set
			{
				Magnitude=value;
			}
		}

		#region Methods
		public override string ToString()
		{
			return base.ToString() + "(m/s)";	
		}
		#endregion
	}
}
