/*
 * Places three vertical forces on a rigid body at X = 0, 0.03 and 0.35 and leaves the first two
 * unknown. It writes their Y values once SolveStaticEquilibrium has filled them.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter12
{
	/// <summary>
	/// Example 12.2
	/// </summary>
	public class Example02
	{
		private string result;

		public Example02 ()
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
			Force[] f = new Force[3];
			Position[] pos = new Position[3];

			f[0] = new Force();
			f[0].YVariableQ = true;
			f[1] = new Force();
			f[1].YVariableQ = true;
			f[2] = new Force();
			f[2].Y = -50;

			pos[0] = new Position();
			pos[1] = new Position();
			pos[1].X = 0.03;
			pos[2] = new Position();
			pos[2].X = 0.35;

			RigidBody xFrame = new RigidBody();
			xFrame.SolveStaticEquilibrium(pos, f);
			// With zero net force and zero torque about the origin, f[1] = 50·0.35/0.03 ≈ 583.3
			// and f[0] = 50 − 583.3 ≈ −533.3.
			result += Convert.ToString(f[0].Y) + "\r\n";
			result += Convert.ToString(f[1].Y) + "\r\n";
		}
	}
}
