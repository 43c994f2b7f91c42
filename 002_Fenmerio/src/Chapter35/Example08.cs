/*
 * Sets indices of 1.33 and 1, runs TotalInternalReflection before reading CriticalAngle, and
 * appends that angle in degrees; arcsin(1/1.33) is about 48.75.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter35
{
	public class Example08
	{
		public Example08()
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
			Optics n = new Optics();
			n.IndexOfRefractionForMedium1 = 1.33;
			n.IndexOfRefractionForMedium2 = 1;
			n.TotalInternalReflection();
			result += Convert.ToString(n.CriticalAngle*180/Math.PI);
		}

		private String result;
	}
}
