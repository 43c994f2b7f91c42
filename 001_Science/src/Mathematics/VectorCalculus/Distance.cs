/*
 * Measures distance in three dimensions, from a point to a point or from a point to a plane.
 */
using System;

namespace Science.Mathematics.VectorCalculus
{
	public class Distance
	{
		public double FromPointToPoint(Point from,Point to)
		{
			Vector v = new Vector(from,to);
			return v.Norm;
		}
		public double FromPointToPlane(Point from,Plane to)
		{
			double a = to.Normal[0];
			double b = to.Normal[1];
			double c = to.Normal[2];
			// d puts the plane in the form ax + by + cz + d = 0. For example, (0,0,5) against the
			// plane through the origin with normal (0,0,2) gives 10/2 = 5.
			double d = -(to.ThroughTip*to.Normal);
			double distance = Math.Abs(a*from[0] + b*from[1] + c*from[2] + d)/Math.Sqrt(a*a + b*b + c*c);
			return distance;
		}
		public Distance()
		{
		}
	}
}
