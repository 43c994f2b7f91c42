/*
 * A Scalar whose Hz property reads and writes Magnitude directly; ToString appends "(Hz)".
 */
namespace Science.Physics.GeneralPhysics
{
	public class Frequency:Scalar
	{
		public Frequency()
		{
		}

		public double		Hz
		{
			get {return Magnitude;}
			set	{Magnitude	=	value;}
		}

		public override string ToString()
		{
			return base.ToString()+"(Hz)";
		}
	}
}
