/*
 * Puts a 3 C charge in a field of 5 along x, which makes a single force of 15. It builds the
 * acceleration of a 10 kg mass from that force and appends speed and distance after 23 s from
 * rest.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter23
{
	public class Example10
	{
		public Example10()
		{
		}

		public String Result
		{
			get
			{				
				return result;
			}
		}

		public void Compute()
		{
			//Problem 09
			
			Mass m = new Mass();
			m.kg = 10d;
			ElectricCharge e = new ElectricCharge();
			e.C = 3d;
			ElectricField field = new ElectricField();
			field.X = 5d;

			Force [] force = new Force[1];
			force[0] = new Force();
			force[0].X = e.C * field.X;
			TotalForce total_force = new TotalForce(force);

			Acceleration a = new Acceleration(m,total_force);
			
			Time t = new Time();
			t.s = 23d;

			Velocity v = new Velocity();
			// With a.X at 1.5, v is 34.5 and p is 0.5 × 1.5 × 529 = 396.75.
			v.X = a.X * t.s;

			Position p = new Position();
			p.X = 0.5d*a.X*t.s*t.s;

			result += Convert.ToString(v.X) + "\r\n";
			result += Convert.ToString(p.X) + "\r\n";
		}

		private String result;
	}
}
