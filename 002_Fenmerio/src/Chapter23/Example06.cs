/*
 * Adds the fields of a −q and +q pair at x = ±1E-4 at the point y = 2, prints the three
 * components, then prints a closed-form value for comparison.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics; 
namespace Fenmerio.Chapter23
{
	public class Example06
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example06()
		{
		}
		public void Compute()
		{
			double q=5.0E-6;
			double x=1.0E-4;
			double y=2;
			ElectricCharge q1 =new ElectricCharge();
			q1.C=-q;
			ElectricCharge q2 =new ElectricCharge();
			q2.C=q;
			Position x1 = new Position();
			x1.X=x;
			Position x2 = new Position();
			x2.X=-x;
			Position y1 =new Position();
			y1.Y=y;
			// Both fields are evaluated at the same point y1, so their vector sum is the net field
			// there.
			ElectricField E1 = new ElectricField(q1, x1, y1);
			ElectricField E2 = new ElectricField(q2, x2, y1);
			Vector E = (Vector)E1 + (Vector)E2;
			result+=Convert.ToString(E.X)+" i + ";
			result+=Convert.ToString(E.Y)+" j + ";
			result+=Convert.ToString(E.Z)+" k \r\n";
			// Here 2qx = 1E-9 and (y² + x²)^1.5 is close to 8, so this is about the Coulomb
			// constant times 1.25E-10.
			result+=Convert.ToString(Constant.CoulombConstant*2.0*q*x/System.Math.Pow(y*y+x*x,1.5));
		}
	}
}
