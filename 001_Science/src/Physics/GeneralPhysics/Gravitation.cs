using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Summary description for Gravitation.
	/// </summary>
	public class Gravitation
	{
		/// <summary>
		/// constructor
		/// </summary>
		public Gravitation()
		{
		}
		/// <summary>
		/// find force on the second particle by the first particle
		/// </summary>
		public Vector ForceOnSecondByFirst(Mass m1, Position r1, Mass m2, Position r2)
		{
			// Separation from the first body to the second, copied into a Position because Field
			// takes one.
			Vector v = r2 - r1;
			Position rr = new Position();
			rr.X = v.X;
			rr.Y = v.Y;
			rr.Z = v.Z;
			// The force is the first mass's field at that separation, times the second mass.
			Vector fg = Field(m1,rr) * m2.kg;

			return fg;
		}
		/// <summary>
		/// proportionality constant
		/// </summary>
		public static double Constant
		{
			get
			{
				// G in N m^2 kg^-2.
				return 6.673 * Math.Pow(10.0, -11.0);
			}
		}
		/// <summary>
		/// Radius of earth
		/// </summary>
		public static double RadiusOfEarth
		{
			get
			{
				return 6.3781e+6;
			}
		}
		/// <summary>
		/// gravitational field, force per unit mass at r due to a mass at the origin
		/// </summary>
		public Vector Field(Mass m, Position r)
		{
			UnitVector u = new UnitVector(r);
			// Magnitude G*m/r^2. The minus sign points the field back toward the mass.
			Vector field = -Constant * m.kg / r.m / r.m * u;
			
			return field;
		}
		/// <summary>
		/// gravitational field, force per unit mass at (r - positionofm)
		/// </summary>
		public Vector Field(Mass m, Position positionofm, Position r)
		{
			Vector v = r - positionofm;
			UnitVector u = new UnitVector(v);
			Vector field = -Constant * m.kg / v.Norm / v.Norm * u;
			
			return field;
		}
		/// <summary>
		/// potential energy
		/// </summary>
		public Scalar PotentialEnergy(Mass m1, Position r1, Mass m2, Position r2)
		{
			Vector v = r2 - r1;
			Scalar pe = new Scalar();
			// U = -G*m1*m2/r. Coincident positions divide by zero.
			pe.Magnitude = -Constant * m1.kg / v.Norm * m2.kg;

			return pe;
		}
	}
}
