using System;

namespace Science.Mathematics.VectorCalculus {
	/// <summary>
	/// <para>Coordinates class computes mutual transformation among three coordinates -- Cartesian, Cylindrical and Spherical.</para>
	/// </summary>
	public class Coordinates	{
		private double x; // variable concerned
		private double y; // variable concerned
		private double z; // variable concerned
		private double r; // variable concerned
		private double theta; // variable concerned
		private double zc; // variable concerned
		private double rho; // variable concerned
		private double thetas; // variable concerned
		private double phi; // variable concerned
		
		///<summary>
		///<para>Sets X component of Cartesian coordinates.</para>
		///</summary>
		public double CartesianX {
			set{ x = value;}
			get{ return x;}
		}
		///<summary>
		///<para>Sets Y component of Cartesian coordinates.</para>
		///</summary>
		public double CartesianY {
			set{ y = value;}
			get{ return y;}
		}
		///<summary>
		///<para>Sets Z component of Cartesian coordinates.</para>
		///</summary>
		public double CartesianZ {
			set{ z = value;}
			get{ return z;}
		}
		///<summary>
		///<para>Sets R component of Cylindrical coordinates.</para>
		///</summary>
		public double CylindricalR {
			set{ r = value;}
			get{ return r;}
		}
		///<summary>
		///<para>Sets Theta component of Cylindrical coordinates.</para>
		///</summary>
		public double CylindricalTheta {
			set{ theta = value;}
			get{ return theta;}
		}
		///<summary>
		///<para>Sets Z component of Cylindrical coordinates.</para>
		///</summary>
		public double CylindricalZ {
			set{ zc = value;}
			get{ return zc;}
		}
		///<summary>
		///<para>Sets Rho component of Spherical coordinates.</para>
		///</summary>
		public double SphericalRho {
			set{ rho = value;}
			get{ return rho;}
		}
		///<summary>
		///<para>Sets Theta component of Spherical coordinates.</para>
		///</summary>
		public double SphericalTheta {
			set{ thetas = value;}
			get{ return thetas;}
		}
		///<summary>
		///<para>Sets Phi component of Spherical coordinates.</para>
		///</summary>
		public double SphericalAngleFromZ {
			set{ phi = value;}
			get{ return phi;}
		}

		///<summary>
		///<para>Transforms variables from Cartesian coordinate to Cylindrical one.</para>
		///</summary>
		public void FromCartesianToCylindrical () {
			r = Math.Sqrt (x*x + y*y);
			theta = Math.Atan2 (y, x);
			zc = z;
		}
		///<summary>
		///<para>Transforms variables from Cartesian coordinate to Spherical one.</para>
		///</summary>
		public void FromCartesianToSpherical () {
			rho = Math.Sqrt (x*x + y*y + z*z);
			thetas = Math.Atan2 (y, x);
			// At the origin, rho = 0 makes z/rho NaN, so phi is NaN.
			phi = Math.Acos (z/rho);
		}
		///<summary>
		///<para>Transforms variables from Cylindrical coordinate to Cartesian one.</para>
		///</summary>
		public void FromCylindricalToCartesian () {
			x = r * Math.Cos (theta);
			y = r * Math.Sin (theta);
			z = zc;
		}
		///<summary>
		///<para>Transforms variables from Cylindrical coordinate to Spherical one.</para>
		///</summary>
		public void FromCylindricalToSpherical () {
			// This conversion goes through Cartesian, which overwrites x, y and z.
			FromCylindricalToCartesian ();
			FromCartesianToSpherical ();
		}
		///<summary>
		///<para>Transforms variables from Spherical coordinate to Cartesian one.</para>
		///</summary>
		public void FromSphericalToCartesian () {
			x = rho * Math.Sin (phi) * Math.Cos (thetas);
			y = rho * Math.Sin (phi) * Math.Sin (thetas);
			z = rho * Math.Cos (phi);
		}
		///<summary>
		///<para>Transforms variables from Spherical coordinate to Cylindrical one.</para>
		///</summary>
		public void FromSphericalToCylindrical () {
			FromSphericalToCartesian ();
			FromCartesianToCylindrical ();
		}
	}
}
