/*
 * Lets Fluid solve a Bernoulli relation for the unknown speed v1 and prints it on one line, then
 * prints a speed from a direct formula on the next line for comparison.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter14
{
	public class Example10
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example10()
		{
		}
		public void Compute()
		{
			Density den = new Density();
			den.kgPERmCUBE=1000;
			Fluid F = new Fluid(den);
			
			Pressure ph =new Pressure();
			ph.Pa=1.013E5;
			Pressure pIn = new Pressure();
			pIn.Pa=1.20E5;
			Velocity v1 = new Velocity();
			// Marks v1's x component as the unknown the solver fills; vIn is left as constructed.
			v1.XVariableQ=true;
			Velocity vIn = new Velocity();

			Length h1 =new Length();
			h1.m=1.0;
			Length hIn =new Length();
			hIn.m=10;
			F.SolveBernoulliEquation(v1,h1,ph,vIn,hIn,pIn);
			result+=Convert.ToString(v1.X)+"\r\n";
			// Under the root: 2·(1.20E5 − 1.013E5)/1000 = 37.4, plus 2·g·(10 − 1) = 18·g.
			result+=Convert.ToString(Math.Sqrt((  2.0 * (pIn.Pa - ph.Pa ) / den.kgPERmCUBE )
			                                    + (2.0*Constant.AccelerationOfGravity*(hIn.m - h1.m))));
				
		}
	}
}
