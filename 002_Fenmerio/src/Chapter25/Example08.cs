/*
 * Integrates a charge density that is 1 inside the unit sphere and 0 outside over a cube to get
 * the potential at an outside and an inside point, printing each beside the closed form for a
 * uniformly charged sphere.
 */
using System;
using Science.Mathematics.Calculus;
using Science.Physics;
using Science.Physics.GeneralPhysics; 
using FuncScalarOfVec = Science.Physics.GeneralPhysics.Scalar.FunctionOfPosition;
using DToScalar=Science.Mathematics.Function.DoubleToDouble;
namespace Fenmerio.Chapter25
{
	public class Example08
	{
		private string result;
		
		public string Result
		{
			get{return result;}
		}
		public Example08()
		{
		}
		public void Compute()
		{
			// Den becomes the density function that ElectricPotential samples over v.
			FuncScalarOfVec f = new FuncScalarOfVec(Den) ;
			ChargeDensity c = new ChargeDensity();
			c.ScalarFunctionOfPosition=f ;
			Volume v = new Volume();
			// The cube spans −2 to 2 on each axis, so it contains the whole unit sphere.
			v.XFrom =-2;
			v.XTo=2;
			v.YFrom=-2;
			v.YTo=2;
			v.ZFrom=-2;
			v.ZTo=2;
			Position r = new Position();
			r.X=10;
			r.Y=0;
			r.Z=0;

			ElectricPotential Vol = new ElectricPotential(c,v,r);
				result+=Convert.ToString(Vol.V)+"  ";
			// Outside, the closed form is k·Q/r with Q = 4π/3; at r = 10 that is k·4π/30.
			result+=Convert.ToString(Constant.CoulombConstant*4.0/3.0*Math.PI/r.Norm)+"\r\n";
			// r is moved only after Vol.V has been appended.
			r.X=0.5;
			r.Y=0;
			r.Z=0;

			ElectricPotential Vol2= new ElectricPotential(c,v,r);
				result+=Convert.ToString(Vol2.V)+"  ";
			// Inside, k·Q/(2R)·(3 − r²/R²) with R = 1; at r = 0.5 the bracket is 2.75.
			result+=Convert.ToString(Constant.CoulombConstant*4.0/3.0*Math.PI/2.0/1.0/1.0*(3.0-r.Norm*r.Norm/1.0/1.0));
		}
		/// <summary>
		/// Points exactly on the sphere surface count as outside because the test is strict.
		/// </summary>
		private Scalar Den(Position r)
		{
			Scalar s = new Scalar();
			if (r.X*r.X+r.Y*r.Y+r.Z*r.Z<1)
				s.Magnitude=1;
			else
				s.Magnitude=0;
			return s;

		}
	}
}
