/*
 * Models a wave moving along x at light speed: Set evaluates E along y and B along z at one
 * position and time, and PoyntingVector then combines them. Set ElectricFieldMaximum and
 * AngularFrequency first, and call Set again before reading E, B or PoyntingVector for a new
 * point.
 */
namespace Science.Physics.GeneralPhysics {
	public class PlaneElectromagneticWave : SinusoidalWave {
		private double Emax;
		private double cp = Constant.SpeedOfLightInVacuum;
		private ElectricField e = new ElectricField();
		private MagneticField b = new MagneticField();
		private Velocity cv = new Velocity();

		public PlaneElectromagneticWave() {
			this.Speed = this.cp;
		}
		public double ElectricFieldMaximum {
			set { this.Emax = value; }
			get { return this.Emax; }
		}

		public double MagneticFieldMaximum {
			get { return Emax / cp; }
		}

		public void Set(Position x, Time t) {
			// The wave number comes from AngularFrequency over light speed, not from the base
			// WaveNumber field, so only AngularFrequency must be set.
			double tmp = this.AngularFrequency / cp;
			this.e.Y = Emax * System.Math.Cos(tmp * x.X - this.AngularFrequency * t.s);
			this.b.Z = this.Emax / this.cp * System.Math.Cos(tmp * x.X - this.AngularFrequency * t.s);
			this.cv.X = this.cp;
		}

		public ElectricField E {
			get { return this.e; }
		}

		public MagneticField B {
			get { return this.b; }
		}

		public Velocity c {
			get { return this.cv; }
		}

		public Vector PoyntingVector {
			// Computes the cross product of E and B, scaled by 1 over the permeability constant.
			get { return 1 / Constant.PermeabilityOfFreeSpace * ((Vector)this.e % (Vector)this.b); }
		}
	}
}
