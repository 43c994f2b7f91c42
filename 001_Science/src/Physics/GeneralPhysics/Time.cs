/*
 * A Scalar with dimensions mass 0, length 0, time 1. The s property reads and writes Magnitude,
 * and ToString appends "(s)".
 */
namespace Science.Physics.GeneralPhysics
{
	public class Time:Scalar
	{
		double interval;
		private void SetDim()
		{
			DimensionMass=0;
			DimensionLength=0;
			DimensionTime=1;
		}
		public Time()
		{
			SetDim();
		}
public double s
{	get{return Magnitude;}
			set{Magnitude=value;}
	}
		public double Interval
		{get{return interval;}
			set{interval=value;}}
		public override string ToString()
		{
			return base.ToString()+"(s)";
		}
	}
}
