/*
 * Gives bilinear weights for the corners of the square [-1,1]²: fa at (-1,-1), fb at (1,-1), fc at
 * (1,1) and fd at (-1,1).
 */
using System;

namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData
{
	public class Quadvl
	{
		private double fa, fb, fc, fd;
		public Quadvl()
		{
		}
		
		public double Fa
		{ get { return fa; } }
		public double Fb
		{ get { return fb; } }
		public double Fc
		{ get { return fc; } }
		public double Fd
		{ get { return fd; } }
		
		public void quadvl(double x, double y)
		{
			double xp, xm, yp, ym;
			// Clamping keeps weights non-negative. Inside the square the weights sum to 1, and at
			// (0,0) each is 0.25.
			xm=Math.Min(2.0, Math.Max(0.0, 1.0-x));
			ym=Math.Min(2.0, Math.Max(0.0, 1.0-y));
			xp=Math.Min(2.0, Math.Max(0.0, x+1.0));
			yp=Math.Min(2.0, Math.Max(0.0, y+1.0));
			fa=0.25*xm*ym;
			fb=0.25*ym*xp;
			fc=0.25*xp*yp;
			fd=0.25*yp*xm;
		}
	}
}
