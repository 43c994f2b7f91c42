/*
 * Adds two forces given by size and angle, 5 at -20 degrees and 8 at 60 degrees. It then appends
 * the acceleration of a 0.3 kg mass under their total: first its norm, then three spaces.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter05
{
	public class Example01
	{
		public Example01()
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
			//Find acceleration
			Force[] f = new Force[2];
			f[0]= new Force();
			f[0].X = 5 * Math.Cos(-20.0/180.0*Math.PI);
			f[0].Y = 5 * Math.Sin(-20.0/180.0*Math.PI);
			
			f[1]= new Force();
			f[1].X = 8 * Math.Cos(60.0/180.0*Math.PI);
			f[1].Y = 8 * Math.Sin(60.0/180.0*Math.PI);

			TotalForce totalF = new TotalForce(f);
			
			Mass m = new Mass();
			m.kg = 0.3;
			Acceleration a = new Acceleration(m,totalF);
			
			result += Convert.ToString(a.Norm) + "   ";
			// Atan of a.Y over a.X gives radians, turned into degrees by multiplying by 180/π.
			result += Convert.ToString(Math.Atan(a.Y/a.X)*180.0/Math.PI);

		}

		private String result;
	}
}
