/*
 * Scalar for charge per unit volume; its constructor records dimension exponents of length minus
 * three and charge one.
 */
namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Volume charge density, in C/m^3.
	/// </summary>
	public class ChargeDensity : Scalar
	{
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=-3;
			DimensionTime=0;
			// Charge gets its own exponent, since C/m^3 cannot be written in mass, length and time
			// alone.
			DimensionCharge=1;
		}

		public ChargeDensity() {SetDim();}

		public override string ToString()
		{
			return base.ToString()+"(C/m^3)";
		}
	}
}
