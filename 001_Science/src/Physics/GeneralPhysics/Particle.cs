/*
 * Holds the identifying quantum numbers of one particle as independent get/set properties. Nothing
 * validates or links them, so any combination can be stored.
 */
namespace Science.Physics.GeneralPhysics
{
	using System.Windows.Forms;

	/// <summary>
	/// <para>A particle is something such as electron, proton, or neutron.</para>
	/// </summary>
	public class Particle
	{
		/// <summary>
		/// symbol stays null until set, because the parameterless constructor assigns nothing.
		/// </summary>
		private string symbol;
		/// <summary>
		/// spin, charge and baryonNumber are doubles, so fractional values such as a spin of 0.5 or
		/// a baryon number of 1/3 fit. The flavour and lepton numbers below are ints.
		/// </summary>
		private double spin;
		private double charge;
		private double baryonNumber;
		private int strangeness;
		private int charm;
		private int bottomness;
		private int topness;
		private int electronLeptonNumber;
		private int muonLeptonNumber;
		private int tauonLeptonNumber;


		/// <summary>
		/// Every numeric field starts at zero, and symbol starts at null.
		/// </summary>
		public Particle()
		{
		}

		///<summary>
		///<para>This is a string that says what particle it is.</para>
		///</summary>
		public string Symbol
		{
			get
			{
				return symbol;
			}
			set
			{
				symbol = value;
			}
		}

		public double Charge
		{
			set
			{
				charge = value;
			}
			get
			{
				return charge;
			}
		}

		public double BaryonNumber
		{
			set
			{
				baryonNumber = value;
			}
			get
			{
				return baryonNumber;
			}
		}

		public double Spin
		{
			set
			{
				spin = value;
			}
			get
			{
				return spin;
			}
		}

		public int Strangeness
		{
			set
			{
				strangeness = value;
			}
			get
			{
				return strangeness;
			}
		}

		public int Charm
		{
			set
			{
				charm = value;
			}
			get
			{
				return charm;
			}
		}

		public int Bottomness
		{
			set
			{
				bottomness = value;
			}
			get
			{
				return bottomness;
			}
		}

		public int Topness
		{
			set
			{
				topness = value;
			}
			get
			{
				return topness;
			}
		}

		public int ElectronLeptonNumber
		{
			set
			{
				electronLeptonNumber = value;
			}
			get
			{
				return electronLeptonNumber;
			}
		}

		public int MuonLeptonNumber
		{
			set
			{
				muonLeptonNumber = value;
			}
			get
			{
				return muonLeptonNumber;
			}
		}

		public int TauonLeptonNumber
		{
			set
			{
				tauonLeptonNumber = value;
			}
			get
			{
				return tauonLeptonNumber;
			}
		}

	}
}
