/*
 * Returns two fixed constants, a radius and a mass, through static read-only properties.
 */
namespace Science.Physics.GeneralPhysics {
	public class Earth {
		public Earth() {}

		public static double Radius {
			get { return 6.3781e6; }
		}

		public static double Mass {
			get { return 5.98e24; }
		}
	}
}
