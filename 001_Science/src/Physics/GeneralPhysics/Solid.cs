using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary> A solid.
	/// </summary>
	public class Solid
	{
		private double Ef; // Fermi energy J
		private double ne; // Electron concentration m^-3
		
		/// <summary>Constructor. </summary>
		public Solid():base()
		{
		}
		
		/// <summary>Get the Fermi energy (J) </summary>
		public double FermiEnergy
		{
			get
			{
				return Ef;
			}
			
			set
			{
				Ef = value;
			}
		}
		
		/// <summary>Fermi-Dirac distribution function for the number of quantum states occupied per unit energy
		/// </summary>
		public double FermiDiracDistributionFunction(Energy E, Temperature T)
		{
			// At E = Ef this gives 1/(e^0 + 1) = 0.5. States well below Ef tend to 1, and states
			// well above tend to 0.
			return 1.0 / (System.Math.Exp((E.J - Ef) / Constant.BolzmannConstant / T.K) + 1);
		}
		
		/// <summary> Electron concentration (\m^3)
		/// Gets returns ne
		/// </summary>
		public double ElectronConcentration
		{
			get
			{
				return ne;
			}
			
			set
			{
				ne = value;
			}
		}
		
		/// <summary>Get Fermi energy
		/// The Fermi energy is the highest energy occupied by a conduction electron at 0 K. Metals must be at this temperature.
		/// Heisenberg uncertainty principle:
		/// Quantum states of electrons: (1/8)(8pi/3)k^3dk per unit volume, where k is the wave number
		/// Number of quantum states with energies lying between zero and the Fermi energy Ef:
		/// n = (1/8)(8pi/3)k^3 where k=Sqrt(2meEf/(hb)^2) at zero temperature.
		/// The de Broglie wave length corresponding to the Fermi energy
		/// lambda=2pi/k
		/// is of the order the interatomic spacing.
		/// </summary>
		public void FindFermiEnergy()
		{
			// Ef = h^2/(2 m_e) × (3 ne / 8π)^(2/3), so ne must be set first. Multiplying ne by 8
			// multiplies Ef by 4.
			Ef = Constant.PlankConstant * Constant.PlankConstant / 2.0 / Constant.ElectronMass * System.Math.Pow(3.0 * ne / 8.0 / System.Math.PI, 2.0 / 3.0);
		}
	} // class Solid
}
