/*
 * Sets up a ladder equilibrium problem in parallel arrays, where F[i] acts at Rp[i]. Three weights
 * come from 80, 30 and 100 kg times gravity, and F[0].Y and Rp[1].X are flagged as unknown. After
 * SolveStaticEquilibrium those two entries are read back, and each is printed above a
 * hand-computed value.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter12
{
	public class Example01
	{
		string result;

		public Example01()
		{
		}
		public string Result
		{
			get
			{
				return result;
			}
		}

		public void  Compute()
		{
			double Mladder, Mperson, Mpaint, Lladder;
			Mladder = 80.0; Mperson = 30.0; Mpaint = 100.0; Lladder = 2.0;
			Force [] F = new Force[4];
			Position [] Rp = new Position[4];
			F[1] = new Force();
			F[1].Y = -Mladder * Constant.AccelerationOfGravity;
			F[2] = new Force();
			F[2].Y = -Mperson * Constant.AccelerationOfGravity;
			F[3] = new Force();
			F[3].Y = -Mpaint * Constant.AccelerationOfGravity;
			F[0] = new Force();
			F[0].YVariableQ = true;
			Rp[1] = new Position();
			Rp[1].XVariableQ = true;
			Rp[2] = new Position();
			Rp[2].X = -Lladder / 2.0;
			Rp[3] = new Position();
			// Rp[0] and Rp[3] receive no component assignments.
			Rp[0] = new Position();
			RigidBody Ladder = new RigidBody();
			Ladder.SolveStaticEquilibrium(Rp, F);
			result = result + Convert.ToString(F[0].Y) + "\r\n";
			// Comparison value for F[0].Y: total weight (80 + 30 + 100)·g = 210·g.
			result = result + Convert.ToString((Mladder + Mperson + Mpaint) * Constant.AccelerationOfGravity) + "\r\n";
			result = result + Convert.ToString(Rp[1].X) + "\r\n";
			// Comparison value for Rp[1].X: 30/80 · 1/2 · 2 = 0.375.
			result = result + Convert.ToString(Mperson / Mladder * 1.0 / 2.0 * Lladder) + "\r\n";
		}
	}
}
