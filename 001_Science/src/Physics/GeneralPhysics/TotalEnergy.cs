/*
 * Scalar energy in joules with dimensions mass·length²·time⁻², built either empty or as kinetic
 * energy plus one or more potential energies.
 */
namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for TotalEnergy.
	/// </summary>
	public class TotalEnergy : Scalar
	{
		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=2;
			DimensionTime=-2;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public TotalEnergy() {SetDim();}


		public TotalEnergy(KineticEnergy KE, PotentialEnergy U)
		{
			SetDim();
			J=KE.J+U.J;
		}

		public TotalEnergy(KineticEnergy KE, PotentialEnergy[] U)
		{
			SetDim();
			double sum=0.0e0;
			// An empty array adds nothing, leaving only the kinetic part.
			foreach(PotentialEnergy energy in U) sum += energy.J;
			J=KE.J+sum;
		}


		public double J
		{
			get	{return Magnitude;}
			set	{Magnitude=value;}
		}


		public override string ToString()
		{
			return base.ToString()+"(J)";
		}
	}
}
