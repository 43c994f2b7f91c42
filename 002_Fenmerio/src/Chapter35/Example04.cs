/*
 * Applies Snell's law to light passing from index 1 into 1.52 at 30° incidence. The angle goes
 * into Optics in radians, and the refraction angle is printed back in degrees.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter35
{
	public class Example04
	{//Example 35.4 P.1120
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Optics lOptics=new Optics();
			lOptics.AngleOfIncidence=30.0/180*Math.PI;
			lOptics.IndexOfRefractionForMedium1=1;
			lOptics.IndexOfRefractionForMedium2=1.52;
			lOptics.RefractionOfSnellLaw();
			
			result+=Convert.ToString(lOptics.AngleOfRefraction*180/Math.PI);
			
		}
	}
}
