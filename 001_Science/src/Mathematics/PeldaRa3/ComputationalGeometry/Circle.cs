/*
 * Circle stores a center and radius. Circumcircle fills them with the circle through three points:
 * it shifts b to the origin, solves for the center of the shifted points, then shifts back.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.ComputationalGeometry
{
	public class Circle
	{
		public Point center;
		public double radius;
		
		public Circle()
		{}

		public Circle(Point cen, double rad)
		{
			center = cen;
			radius = rad;
		}
	}
	
	/// <summary>
	/// Circle determined by three points in the plane.
	/// </summary>
	public class Circumcircle:Circle {
		public Circumcircle(Point a, Point b, Point c)
		{
			double ax = a.x[0] - b.x[0];
			double ay = a.x[1] - b.x[1];
			double cx = c.x[0] - b.x[0];
			double cy = c.x[1] - b.x[1];
			// Example: a=(1,0), b=(0,0), c=(0,1) gives det=1, xt=yt=0.5, center (0.5,0.5) and
			// radius sqrt(0.5); det zero means the three points lie on one line.
			double det = ax * cy - cx * ay;
			if (det == 0.0)
			{
				try { throw new System.Exception(); }
				catch (System.Exception) { MessageBox.Show("no circle thru colinear points", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
			}
			det = 0.5 / det;
			double na = ax * ax + ay * ay;
			double nc = cx * cx + cy * cy;
			double xt = det * (na * cy - nc * ay);
			double yt = det * (nc * ax - na * cx);
			double r2 = xt * xt + yt * yt;
			center = new Point(xt + b.x[0], yt + b.x[1]);
			radius = Math.Sqrt(r2);
		}
	}
}
