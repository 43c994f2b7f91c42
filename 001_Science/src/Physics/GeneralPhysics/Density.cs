/*
 * A scalar with dimensions mass¹·length⁻³, stored in kg/m³.
 */
namespace Science.Physics.GeneralPhysics
{
	public class Density : Scalar
	{
		void SetDim()
		{
			this.DimensionMass = 1;
			this.DimensionLength = -3;
			this.DimensionTime = 0;
		}
		public Density()
		{
			this.SetDim();
		}
		public Density(Mass m, Volume v)
		{
			this.SetDim();
			// For example, 2 kg over 0.001 m³ gives 2000.
			this.Magnitude = m.kg/v.mCUBE;
		}
		public double kgPERmCUBE
		{
			get
			{
				return this.Magnitude;
			}
			set
			{
				this.Magnitude = value;
			}
		}
		public override string ToString()
		{
			return base.ToString() + "(kg/m^3)";
		}
	}
}
