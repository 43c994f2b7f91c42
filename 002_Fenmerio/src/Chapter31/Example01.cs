/*
 * Prints 200 times the potential difference got from a magnetic flux that grows as 0.0162·t,
 * evaluated at t = 0.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter31
{
	public class Example01 
	{//Example 31.1 P.1027
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			Time t=new Time();
			t.s=0;
			// this.f names the private method, because the local f is being declared in this same
			// statement.
			Scalar.FunctionOfTime f=new Scalar.FunctionOfTime(this.f);
			MagneticFlux g=new MagneticFlux();
			g.ScalarFunctionOfTime=f;
			ElectricPotentialDifference v=new ElectricPotentialDifference(g,t);
			
			result+=Convert.ToString(200*v.V)+" \r\n";
		}
		private Scalar f(Time t){
			Scalar s=new Scalar();
			s.Magnitude=0.0162*t.s;
			return s;
		}
	}
}
