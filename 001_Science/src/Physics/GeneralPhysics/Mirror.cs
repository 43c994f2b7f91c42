namespace Science.Physics.GeneralPhysics
{
	using System.Windows.Forms;

	/// <summary>
	/// <para>A mirror is a object that creates an image when object is placed in front of it.</para>
	/// </summary>
	public class Mirror
	{
		private double r;
		private double f;
		private double p;
		private double q;

		public Mirror()
		{
		}

		///<summary>
		///<para>This is the radius of a mirror. In other words, it is the radius of a concavity.</para>
		///</summary>
		public double Radius
		{
			set
			{
				r = value;
				// Setting the radius overwrites the focal length with half of it, so setting
				// FocalLength later replaces that value. For example, r = 20 gives f = 10.
				f = 0.5 * r;
			}
			get
			{
				return r;
			}
		}

		///<summary>
		///<para>This is the focal length of a mirror.</para>
		///</summary>
		public double FocalLength
		{
			set
			{
				f = value;
			}
			get
			{
				return f;
			}
		}

		public double ObjectDistance
		{
			set
			{
				p = value;
			}
			get
			{
				return p;
			}
		}

		public double ImageDistance
		{
			set
			{
				q = value;
			}
			get
			{
				return q;
			}
		}

		public void FindImageDistance()
		{
			// This is the mirror equation 1/p + 1/q = 1/f. For example, f = 10 and p = 30 give q =
			// 15. When p equals f the result is infinity, and a virtual image gives a negative q.
			q = 1/(1/f - 1/p);
		}
	}
}
