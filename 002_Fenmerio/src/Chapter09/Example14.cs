using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
	public class Example14
	{
		public Example14()
		{
		}

		public String Result
		{
			get
			{				
				return result;
			}
		}

		public void Compute()
		{
			// Example 25
			Volume v = new Volume();
			// The x span 0..1 m runs along the rod; the 1 mm y and z spans make it thin.
			v.XTo = 0.0;
			v.XFrom = 1.0;
			v.YTo = 0.0;
			v.YFrom = 1.0e-3;
			v.ZTo = 0.0;
			v.ZFrom = 1.0e-3;

			Scalar.FunctionOfPosition linearDensity = new Scalar.FunctionOfPosition(LinearDensity);
			Density density = new Density();
			density.ScalarFunctionOfPosition = linearDensity;

			CenterOfMass cm = new CenterOfMass(density,v);
			result += Convert.ToString(cm.X);
		}

		//a density increasing linearly along x
		//density function of coordinates from the sample book P.652
		private Scalar LinearDensity(Position x)
		{
			Scalar d = new Scalar();
			Double alpha = 10; //unit in kilogram per square meter
			
			// With density 10*x on 0..1 the centre of mass is at 2/3 m, the integral of x^2 over
			// the integral of x.
			d.Magnitude = alpha * x.X;
			return d;
		}

		private String result;
	}
}
