/*
 * Builds a Pressure from a force of −13300 along Z over an AreaVector whose Z component is a fixed
 * literal, and prints its Pa value. It then prints that pressure times 0.05²·π, a multiplier of
 * about 0.00785.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter14
{
	public class Example02
	{
		string result;

		public Example02()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void  Compute()
		{
         AreaVector A=new AreaVector();
         A.Z=0.07068583470577035;
         Force F=new Force();
         F.Z=-13300.0;
		 Pressure pH=new Pressure(F,A);
         result=result+Convert.ToString(pH.Pa)+"\r\n";
         result=result+Convert.ToString(pH.Pa*0.05*0.05*Math.PI);
		}
	}
}
