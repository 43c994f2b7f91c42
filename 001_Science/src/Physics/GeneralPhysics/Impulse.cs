using System;
using System.Windows.Forms;

namespace Science.Physics.GeneralPhysics
{
	/// <summary> Total change in momentum during a collision between two bodies </summary>
	public class Impulse:Vector
	{
		private Time time; // time course of impactive force
		private Force force = new Force();
		
		/// <summary>Constructor. </summary>
		public Impulse():base()
		{
		}
		
		/// <summary>Constructor.
		/// <param name="pi">Momemtum before</param>
		/// <param name="pf">Momentum after</param>
		/// </summary>
		public Impulse(Momentum pi, Momentum pf):base()
		{
			// Impulse is pf - pi, taken component by component.
			X = pf.X - pi.X;
			Y = pf.Y - pi.Y;
			Z = pf.Z - pi.Z;
		}
		
		/// <summary> Impact time</summary>
		public Time ImpactTime
		{
			set
			{
				time = value;
			}
			
			get
			{
				return time;
			}
		}
		
		/// <summary>Average force during impact </summary>
		public Force AverageForce
		{
			get
			{
				// Impulse divided by impact time, so ImpactTime must be set first. For example, 10
				// kg m/s over 0.02 s gives 500 N. The same Force object is overwritten and
				// returned on each call.
				force.X = X / time.s;
				force.Y = Y / time.s;
				force.Z = Z / time.s;
				return force;
			}
		}
		
		/// <summary> Norm</summary>
		public double kgmPERs
		{
			get
			{
				return Norm;
			}
		}
		
		/// <summary>String with units of impulse </summary>
		public override string ToString()
		{
			return base.ToString() + "(kgm/s)";
		}
	}
}
