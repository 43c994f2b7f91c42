/*
 * Finds the x coordinate of the center of mass of a 10 by 5 by 0.001 box whose density is 1 below
 * a diagonal and 0 above it. The width and height fields set both the box bounds and the slope, so
 * changing one changes both.
 */
using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
	public class Example15
	{
		public Example15()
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
			v.XTo = 0.0;
			v.XFrom = width;
			v.YTo = 0.0;
			v.YFrom = height;
			v.ZTo = 0.0;
			v.ZFrom = 0.001;

			Scalar.FunctionOfPosition density = new Scalar.FunctionOfPosition(triDensity);
			Density d = new Density();
			d.ScalarFunctionOfPosition = density;

			CenterOfMass CM = new CenterOfMass(d,v);
			result += Convert.ToString(CM.X);
		}

		//a uniform density inside a right triangular prism
		//density function of coordinates from the sample book P.652
		private Scalar triDensity(Position x)
		{
			Scalar d = new Scalar();
			
			// Only points strictly below y = 0.5x count: (4, 1) gives 1, while (4, 3) and points
			// on the line give 0.
			if(x.Y < height/width*x.X)
				d.Magnitude = 1.0;
			else
				d.Magnitude = 0.0;

			return d;
		}

		private String result;
		private double width = 10.0;
		private double height = 5.0;
	}
}
