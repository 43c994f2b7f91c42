/*
 * Builds a momentum from a 2 kg mass moving at 3 along Y, places it at X = 4, and prints each
 * component of the angular momentum built from that position and momentum.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter11
{
	public class Example03 
	{//Example 11.3 P.333
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Mass m = new Mass();
			m.kg=2;
			
			Velocity v = new Velocity();
			v.Y=3;
			
			Momentum p = new Momentum(m,v);
			
			Position r = new Position();
			r.X = 4;
			
			AngularMomentum l = new AngularMomentum(r,p);
			
			result += Convert.ToString(l.X) + "\r\n";
			result += Convert.ToString(l.Y) + "\r\n";
			result += Convert.ToString(l.Z) + "\r\n";
		}
	}
}
