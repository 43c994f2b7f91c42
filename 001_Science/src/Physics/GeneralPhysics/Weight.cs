/*
 * Weight of a mass as a force vector in newtons, pointing along negative Z with magnitude mass
 * times Constant.AccelerationOfGravity.
 */
namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// Weight.
    /// </summary>
	public class Weight : Vector
	{
		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=1;
			DimensionTime=-2;
		}

        public Weight()  {SetDim();}

        public Weight(Mass m)
		{
			SetDim();
			Z=-m.kg*Constant.AccelerationOfGravity;
			X=0.0e0;
			Y=0.0e0;
		}

        public double N {get{return Norm;}}

		public override string ToString()
		{
			return base.ToString()+"(N)";
		}
	}
}
