/*
 * Stores amplitude, frequencies, period, wave number, wavelength and speed as independent fields
 * that the setters never keep consistent. Each Find method derives one field from others, so the
 * caller picks the order. For a period of 0.5, FindFrequencyFromPeriod gives 2, and
 * FindAngularFrequencyFromFrequency then gives 4π.
 */
namespace Science.Physics.GeneralPhysics {
	public class SinusoidalWave {
		private double A;
		private double omega;
		private double phi;
		private double T;
		private double f;
		private double k;
		private double lambda;
		private double v;

		public SinusoidalWave() {}

		public double Amplitude {
			set { this.A = value; }
			get { return this.A; }
		}

		public double AngularFrequency {
			set { this.omega = value; }
			get { return this.omega; }
		}

		public double PhaseConstant {
			set { this.phi = value; }
			get { return this.phi; }
		}

		public double Period {
			set { this.T = value; }
			get { return this.T; }
		}

		public double Frequency {
			set { this.f = value; }
			get { return this.f; }
		}

		public double WaveNumber {
			set { this.k = value; }
			get { return this.k; }
		}

		public double WaveLength {
			set { this.lambda = value; }
			get { return this.lambda; }
		}

		public double Speed {
			set { this.v = value; }
			get { return this.v; }
		}

		public void FindFrequencyFromPeriod() {
			// A zero period gives an infinite frequency in double arithmetic rather than an
			// exception.
			this.f = 1 / this.T;
		}

		public void FindFrequencyFromAngularFrequency() {
			this.f = this.omega / 2 / System.Math.PI;
		}

		public void FindPeriodFromFrequency() {
			this.T = 1 / this.f;
		}

		public void FindPeriodFromAngularFrequency() {
			this.T = 2 * System.Math.PI / this.omega;
		}

		public void FindAngularFrequencyFromPeriod() {
			this.omega = 2 * System.Math.PI / this.T;
		}

		public void FindAngularFrequencyFromFrequency() {
			this.omega = this.f * 2 * System.Math.PI;
		}

		public void FindWaveNumberFromWaveLength() {
			this.k = 2 * System.Math.PI / this.lambda;
		}

		public void FindWaveLengthFromWaveNumber() {
			this.lambda = 2 * System.Math.PI / this.k;
		}

		public void FindSpeedFromWaveLengthFrequency() {
			this.v = this.lambda * this.f;
		}

		public void FindSpeedFromWaveNumberAngularFrequency() {
			// Uses omega and k directly, so it agrees with FindSpeedFromWaveLengthFrequency only
			// when those fields were derived from each other.
			this.v = this.omega / this.k;
		}

		public double Magnitude(Length x, Time t) {
			// Evaluates A sin(kx - ωt + φ); with φ zero the result is 0 at x = 0, t = 0.
			return this.A * System.Math.Sin(this.k * x.m - this.omega * t.s + this.phi);
		}
	}
}
