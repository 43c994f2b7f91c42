/*
 * Computes closed-form values from stored quantum numbers: a transition wavelength from the from
 * and to levels, and a radius and an energy from n. The orbital numbers l and m are stored but
 * feed no calculation.
 */
namespace Science.Physics.GeneralPhysics {
	public class Hydrogen {
		private Science.Mathematics.Function.DoubleToDouble F1s;
		private int n = 1;
		private int l = 0;
		private int m = 0;
		private int from = 2, to = 1;

		public Hydrogen() {
		}

		public Photon EmitPhoton() {
			Photon tmp = new Photon();
			// The 1.0 literals force floating-point division; with the defaults from 2 and to 1
			// the bracket is 1 - 1/4 = 0.75, and equal levels make it zero.
			tmp.Wavelength = 1 / (Constant.RydbergConstant * (1.0 / to / to - 1.0 / from / from));
			return tmp;
		}

		public int TransitonFrom {
			set { this.from = value; }
		}

		public int TransitonTo {
			set { this.to = value; }
		}

		public double HydrogenRadiusNanoMeter {
			get { return 0.0529 * n * n; }
		}

		public double HydrogenEnergyElectronVolt {
			get { return -13.606 / n / n; }
		}

		public int PrincipalQuantumNumber {
			set { this.n = value; }
			get { return this.n; }
		}

		public int OribitalQuantumNumber {
			set { this.l = value; }
			get { return this.l; }
		}

		public int OribitalMagneticQuantumNumber {
			set { this.m = value; }
			get { return this.m; }
		}

		public Science.Mathematics.Function.DoubleToDouble GroundStateWaveFunction {
			get {
				this.F1s = new Science.Mathematics.Function.DoubleToDouble(this.func1s);
				return this.F1s;
			}
		}

		private double func1s(double r) {
			return 1 / System.Math.Sqrt(0.00046506846135003414) * System.Math.Exp(- r / 0.0529);
		}
	}
}
