/*
 * Solves for a pendulum released at 0.1 rad, with length 10 m and mass 10 kg. The work is the
 * negative potential difference between the raised point and the lowest point. The work-energy
 * step then fills in the final kinetic energy. Four lines are appended: the speed from that
 * energy, a closed-form speed, and two forms of m g plus m v² over L.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter08
{
	public class Example03
	{
		public Example03()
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
			// Example 8.3
			double theta = 0.1;

			Length L = new Length();
			L.m = 10;
			// func reads this field, so kg must be set before the potential is evaluated through
			// pE.
			m.kg = 10;
			
			
			Scalar.FunctionOfPosition potential = new 
				Scalar.FunctionOfPosition(func);

			PotentialEnergy pE = new PotentialEnergy();
			pE.ScalarFunctionOfPosition = potential;
			Position p1 = new Position();
			// At 0.1 rad, p1 lies near (0.998, -9.950); p2 sits straight below the pivot at y =
			// -10.
			p1.X = L.m*Math.Sin(theta);
			p1.Y = -L.m*Math.Cos(theta);

			Position p2 = new Position();
			p2.Y = -L.m;

			Work work = new Work();
			work.J = -pE.Difference(p1,p2);

			KineticEnergy initialK = new KineticEnergy();
			KineticEnergy finalK = new KineticEnergy();
			finalK.VariableQ = true;
			FundamentalLaw.WorkEnergyTheorem(initialK,work,finalK);

			Velocity v = new Velocity(m,finalK);
			result += Convert.ToString(v.mPERs) + "\r\n";
			result += Convert.ToString(Math.Sqrt
				(2*g*L.m*(1-Math.Cos(theta)))) + "\r\n";
			result += Convert.ToString(m.kg*g + m.kg*v.mPERs*v.mPERs/L.m) + "\r\n";
			result += Convert.ToString(m.kg*g*(3-2*Math.Cos(theta))) + "\r\n";
		}

		//potential energy per coordinates for Example 8.3
		private Scalar func(Position x)
		{
			Scalar s = new Scalar();
			s.Magnitude = m.kg * g * x.Y;
			return s;
		}
			
		private String result;
		private Mass m = new Mass();
		private double g = Constant.AccelerationOfGravity;
	}
}
