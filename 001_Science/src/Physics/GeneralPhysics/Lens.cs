/*
 * Models a thin lens. The radii and refractive index give the focal length, and the focal length
 * with the object distance gives the image distance.
 */
using System;

namespace Science.Physics.GeneralPhysics
{
	public class Lens
	{
		private double r1;
		private double r2;
		private double f;			// Focal length
		private double p;			// Object distance
		private double q;			// Image distance
		private double n;			// Refractive index

		public Lens()
		{
		}
		public double Radius1
		{
			get
			{
				return r1;
			}
			set
			{
				r1 = value;
			}
		}
		public double Radius2
		{
			get
			{
				return r2;
			}
			set
			{
				r2 = value;
			}
		}
		public double IndexOfRefraction
		{
			get
			{
				return n;
			}
			set
			{
				n = value;
				// Uses the current r1 and r2, so set both radii before the index. For r1 = 10, r2
				// = −10 and n = 1.5, f is 10.
				f = 1.0/((n-1.0)*(1.0/r1-1.0/r2));
			}
		}
		public double FocalLength
		{
			get
			{
				return f;
			}
			set
			{
				f = value;
			}
		}
		public double ObjectDistance
		{
			get
			{
				return p;
			}
			set
			{
				p = value;
			}
		}
		public double ImageDistance
		{
			get
			{
				return q;
			}
			set
			{
				q = value;
			}
		}
		public void FindImageDistance()
		{
			// Rearranges 1/f = 1/p + 1/q. With f = 10 and p = 30, q is 15. p equal to f makes the
			// denominator zero.
			q = 1.0/(1.0/f-1.0/p);
		}
	}
}
