/*
 * Finds the angular acceleration of a 10 kg, 3 m rod set up by SetRodAboutEnd. A weight of m·g
 * along Y acts at Z = L/2 = 1.5, and the X component of the resulting Torque is divided by the XX
 * moment of inertia. Result gets alpha.X and then L·alpha.X on separate lines.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter10
{
	public class Example10
	{
		string result;

		public Example10()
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
         Mass m= new Mass();
         m.kg=10.0;
         Length L=new Length();
         L.m=3.0;
         RigidBody Beam=new RigidBody(m);
         Beam.SetRodAboutEnd(L);
         Position zhat=new Position();
         zhat.Z=L.m/2.0;
         Force mg = new Force();
         mg.Y=m.kg*Constant.AccelerationOfGravity;
         Torque tau=new Torque(zhat,mg);
         AngularAcceleration alpha=new AngularAcceleration();
		 alpha.X=tau.X/Beam.RigidBodyMomentOfInertia.XX;
         result=result+Convert.ToString(alpha.X)+"\r\n";
         result=result+Convert.ToString(L.m*alpha.X)+"\r\n";
		}

	}
}
