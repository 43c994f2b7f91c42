/*
 * Prints the maximum photoelectron kinetic energy in electronvolts for 300 nm light and a 2.46 eV
 * work function.
 */
using System;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter40
{
	public class Example03
	{
		private string result;

		public string Result
		{
			get{return result;}
		}
		public Example03()
		{
		}
		public void Compute()
		{
			Frequency f= new Frequency();
			f.Hz=Constant.SpeedOfLightInVacuum/300E-9;
			Work W = new Work();
			W.J=2.46*Constant.ElementaryCharge;
			// If K = hf − W, this is about 4.13 − 2.46 = 1.67 eV.
			KineticEnergy K = QuantumPhysics.MaximumKineticEnergyInPhotoelectricEffect(f,W);
			result+=Convert.ToString(K.J/Constant.ElementaryCharge);
			
		}
	}
}
