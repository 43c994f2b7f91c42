/*
 * Takes the larger real root of a degree-2 polynomial, built from a 35 degree angle and a
 * horizontal speed of 25, as X, then appends X and a derived Y to result.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;
using Science.Mathematics.Calculus;
using Vector = Science.Physics.GeneralPhysics.Vector;
namespace Fenmerio.Chapter04
{
	public class Example07
	{
		private string result;
		public string Result
		{
			get{return result;}
		}
		public Example07()
		{
		}
		public void Compute()
		{
			Velocity vx=new Velocity();
			
			vx.X=25;
			PolynomialFunction p2=new PolynomialFunction();
			p2.MaximumPower=2;
			p2.Which=0;
			p2.Coefficient=0;
			p2.Which=1;
			// The angle is turned into radians: 35/180·π ≈ 0.611, whose tangent is about 0.700.
			p2.Coefficient=System.Math.Tan(35.0/180.0*System.Math.PI);
			p2.Which=2;
			// For vx = 25 this coefficient is −0.5·g/625, since X is read through the Vector cast.
			p2.Coefficient=(-0.5*Constant.AccelerationOfGravity/((Vector)vx).X/((Vector)vx).X );
			p2.FindRoot();
			double y1=p2.Root[0].Real;
			double y2=p2.Root[1].Real;
			double X;
			// Keeping the larger real part picks the same value whichever order FindRoot returns
			// the roots in.
			if (y2>y1)
				X=y2;
			else
				X=y1;
			// Y uses the negated slope, so a positive X gives a negative Y.
			double Y=-System.Math.Tan(35.0/180.0*System.Math.PI)*X;
			// result is null before this, so += starts from empty; a second Compute call appends
			// again.
			result+=Convert.ToString(X);
			result+="   "+Convert.ToString(Y);
			
		}
	}
}
