/*
 * Compares a z-pointing dipole's potential energy in a field along z with the same field along x,
 * printing the difference and that difference times 1E21.
 */
using System; 
using Science.Mathematics.Calculus;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter26
{
	public class Example08
	{
		private string result;
		
		public string Result
		{
			get{return result;}
		}
		public Example08()
		{
		}
		public void Compute()
		{
			ElectricDipoleMoment EDM = new ElectricDipoleMoment();
			EDM.Z= 6.3E-30 ;
			ElectricField E = new ElectricField();
			E.Z=2.5E5;
			PotentialEnergy P1= EDM.PotentialEnergyInElectricField(E);
			// Z is cleared before X is set, so the second field has no z part; P1 was taken first.
			E.Z=0;
			E.X=2.5E5;
			PotentialEnergy P2 = EDM.PotentialEnergyInElectricField(E);
			result+=Convert.ToString(P2.J-P1.J)+"\r\n";
			// If the energy is −p·E, the difference is 6.3E-30 · 2.5E5 = 1.575E-24 J.
			result+=Convert.ToString((P2.J-P1.J)*1E21);
		}
	}
}
