/*
 * Defines an angular velocity about Z of 2 + 3.5t and builds an angle vector from it between 0 s
 * and 2 s. It writes that angle, the angle divided by 2π, and the angular velocity at 2 s, tagged
 * (A), (B) and (C).
 */
using System;
using Science.Physics.GeneralPhysics;
using static Science.Mathematics.Function;

namespace Fenmerio.Chapter10
{
	/// <summary>
	/// Example 10.1
	/// </summary>
	public class Example01
	{
		private string result;

		public Example01 ()
		{
		}

		/// <summary>
		/// Computed result
		/// </summary>
		public string Result
		{
			get
			{return result;}
		}

		/// <summary>
		/// Solves the problem and sets Result
		/// </summary>
		public void Compute ()
		{
			Time t1 = new Time(); t1.s = 0;
			Time t2 = new Time(); t2.s = 2;
			Vector.FunctionOfTime phi = new Vector.FunctionOfTime(f);
			AngularVelocity omega = new AngularVelocity(); omega.VectorFunctionOfTime = phi;
			AngleVector theta = new AngleVector(); theta.Z = 0;
			
			AngleVector Delta_theta = new AngleVector(t1, theta, omega, t2);
			result += Convert.ToString(Delta_theta.Z) + "      (A)\r\n";
			result += Convert.ToString(Delta_theta.Z/2.0/Math.PI) + "       (B)\r\n";
			// Calls f through the stored delegate, so at t2 = 2 s the Z value is 2 + 3.5·2 = 9.
			result += Convert.ToString(omega.VectorFunctionOfTime(t2).Z) + "        (C)\r\n";
		}

		private Vector f(Time t)
		{
			Vector v = new Vector();
			v.Z = 2 + 3.5*t.s;
			return v;
		}
	}
}
