/*
 * Stores an angle in radians as the Scalar Magnitude and keeps a degree copy; only the rad and deg
 * setters update both, and ToString labels the value as rad.
 */
namespace Science.Physics.GeneralPhysics
{
	public class Angle : Scalar
	{
		double degree;
		
		public Angle()
		{
		}
		public Angle(AngleVector theta) : base()
		{
			rad=theta.Norm;
		}
		
		public double rad
		{
			get{return Magnitude;}
			set{Magnitude=value;degree=Magnitude*180/System.Math.PI;}
		}
		
		public double deg
		{
			get{return degree;}
			set{degree=value;Magnitude=System.Math.PI/180*degree;}
		}
		
		public override string ToString()
		{
			return base.ToString()+"(rad)";
		}
	}
}
