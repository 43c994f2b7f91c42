/*
 * Builds Particle instances for the quarks, leptons, gauge bosons and the Higgs, one static
 * factory per particle. Each factory fills the same eleven properties with fixed values and
 * returns a fresh object. Charges are multiples of Constant.ElementaryCharge, and fractional
 * values use a double cast or a 1.0 literal so the division is done in floating point. No state is
 * shared, so callers can modify a returned Particle without affecting later results.
 */
namespace Science.Physics.GeneralPhysics {
	public class StandardModel {
		public StandardModel() {}

		// quark
		public static Particle QuarkUp() {
			Particle tmp = new Particle();
			tmp.Symbol = "u";
			// 1.0 / 2 keeps the spin at 0.5; writing 1 / 2 would give integer 0.
			tmp.Spin = 1.0 / 2;
			// The cast applies to 2 before the division, giving 0.6667 times the elementary
			// charge; without it 2 / 3 is integer division and the charge would be 0.
			tmp.Charge = (double)2 / 3 * Constant.ElementaryCharge;
			// Each quark carries a baryon number of 1/3, so three quarks such as u, u, d sum to 1.
			tmp.BaryonNumber = (double)1 / 3;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle QuarkDown() {
			Particle tmp = new Particle();
			tmp.Symbol = "d";
			tmp.Spin = 1.0 / 2;
			// The minus sign negates the value after the cast and division, giving -1/3 of the
			// elementary charge; u, u, d then sum to 2/3 + 2/3 - 1/3 = 1.
			tmp.Charge = -(double)1 / 3 * Constant.ElementaryCharge;
			tmp.BaryonNumber = (double)1 / 3;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle QuarkStrange() {
			Particle tmp = new Particle();
			tmp.Symbol = "s";
			tmp.Spin = 1.0 / 2;
			tmp.Charge = -(double)1 / 3 * Constant.ElementaryCharge;
			tmp.BaryonNumber = (double)1 / 3;
			// The strange quark is the only factory here with a negative flavour number; the other
			// heavy quarks set their own flavour property to +1.
			tmp.Strangeness = -1;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle QuarkCharmed() {
			Particle tmp = new Particle();
			tmp.Symbol = "c";
			tmp.Spin = 1.0 / 2;
			tmp.Charge = (double)2 / 3 * Constant.ElementaryCharge;
			tmp.BaryonNumber = (double)1 / 3;
			tmp.Strangeness = 0;
			tmp.Charm = 1;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle QuarkBottom() {
			Particle tmp = new Particle();
			tmp.Symbol = "b";
			tmp.Spin = 1.0 / 2;
			tmp.Charge = -(double)1 / 3 * Constant.ElementaryCharge;
			tmp.BaryonNumber = (double)1 / 3;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 1;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle QuarkTop() {
			Particle tmp = new Particle();
			tmp.Symbol = "t";
			tmp.Spin = 1.0 / 2;
			// The up-type quarks u, c and t share the +2/3 charge and differ only in Symbol, Charm
			// and Topness.
			tmp.Charge = (double)2 / 3 * Constant.ElementaryCharge;
			tmp.BaryonNumber = (double)1 / 3;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 1;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		// lepton
		public static Particle LeptonElectron() {
			Particle tmp = new Particle();
			tmp.Symbol = "e";
			tmp.Spin = 1.0 / 2;
			// Lepton charge is the full elementary charge, negated, with no fractional factor.
			tmp.Charge = -Constant.ElementaryCharge;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			// Each lepton sets exactly one of the three lepton numbers to 1, the one for its own
			// family, and leaves the others at 0.
			tmp.ElectronLeptonNumber = 1;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle LeptonMuon() {
			Particle tmp = new Particle();
			tmp.Symbol = "mu";
			tmp.Spin = 1.0 / 2;
			tmp.Charge = -Constant.ElementaryCharge;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 1;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle LeptonTauon() {
			Particle tmp = new Particle();
			tmp.Symbol = "tau";
			tmp.Spin = 1.0 / 2;
			tmp.Charge = -Constant.ElementaryCharge;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 1;
			return tmp;
		}

		// gauge boson
		public static Particle GaugeBosonGluon() {
			Particle tmp = new Particle();
			tmp.Symbol = "A^a";
			// Gauge bosons use integer spin 1, assigned directly without a fractional literal.
			tmp.Spin = 1;
			tmp.Charge = 0;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle GaugeBosonPhoton() {
			Particle tmp = new Particle();
			tmp.Symbol = "A";
			tmp.Spin = 1;
			tmp.Charge = 0;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle GaugeBosonWPlus() {
			Particle tmp = new Particle();
			tmp.Symbol = "W+";
			tmp.Spin = 1;
			tmp.Charge = 1 * Constant.ElementaryCharge;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle GaugeBosonWMinus() {
			Particle tmp = new Particle();
			tmp.Symbol = "W-";
			tmp.Spin = 1;
			// W+ and W- differ only in Symbol and the sign of the charge factor.
			tmp.Charge = -1 * Constant.ElementaryCharge;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		public static Particle GaugeBosonZ() {
			Particle tmp = new Particle();
			tmp.Symbol = "Z";
			tmp.Spin = 1;
			// Multiplying by zero still yields a charge of 0, the same as the photon and gluon set
			// directly.
			tmp.Charge = 0 * Constant.ElementaryCharge;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}

		// Higgs boson
		public static Particle HiggsBoson() {
			Particle tmp = new Particle();
			tmp.Symbol = "phi";
			// Spin 0 sets this factory apart from every other one here, which all use 1/2 or 1.
			tmp.Spin = 0;
			tmp.Charge = 0 * Constant.ElementaryCharge;
			tmp.BaryonNumber = 0;
			tmp.Strangeness = 0;
			tmp.Charm = 0;
			tmp.Bottomness = 0;
			tmp.Topness = 0;
			tmp.ElectronLeptonNumber = 0;
			tmp.MuonLeptonNumber = 0;
			tmp.TauonLeptonNumber = 0;
			return tmp;
		}
	}
}
