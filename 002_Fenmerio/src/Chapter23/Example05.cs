/*
 * Sums the electric forces that two point charges exert on a third and prints the x and y
 * components as an i + j expression.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter23
{
	public class Example05
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example05()
		{
		}
		public void Compute()
		{
			ElectricCharge q1 = new ElectricCharge();
			ElectricCharge q2 = new ElectricCharge();
			ElectricCharge q3 = new ElectricCharge();
			q1.C=7.0E-6;
			q2.C=-5.0E-6;
			// A 1 C test charge makes each force numerically equal to the field at x3.
			q3.C=1;
			Position x1= new Position();
			Position x2 = new Position();
			x2.X=0.3;
			Position x3 = new Position();
			x3.Y=0.4;
			// x1 is used as constructed; x2 sits at x = 0.3 and x3 at y = 0.4, so those two are
			// 0.5 apart.
			ElectricForce F13 = new ElectricForce(q1,x1,q3,x3);
			ElectricForce F23 = new ElectricForce(q2,x2,q3,x3);
			Vector F = (Vector)F13 + (Vector)F23;
			result+=Convert.ToString(F.X)+" i + ";
			result+=Convert.ToString(F.Y)+" j\r\n";
		}
	}
}
