/*
 * Sets up one 10 kg body with an unknown vertical force, its weight, an unknown torque, and
 * unknown linear and angular accelerations. NewtonEquationInvolvingTorque solves for them under
 * two extra constraint functions. Result gets the solved Z acceleration and the solved first
 * force, each followed by a closed-form value.
 */
using System;
using Science.Physics.GeneralPhysics;
using static Science.Mathematics.Function;

namespace Fenmerio.Chapter10
{
	/// <summary>
	/// Example 10.12
	/// </summary>
	public class Example12
	{
		private string result;

		public Example12 ()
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
			Mass[] m = new Mass[] {new Mass()};
			TotalForce[] Forces = new TotalForce[] {new TotalForce()};
			Acceleration[] a = new Acceleration[] {new Acceleration()};
			MomentOfInertia[] I = new MomentOfInertia[] {new MomentOfInertia()};// around the central axis
			TotalTorque[] Taus = new TotalTorque[] {new TotalTorque()};// around point A
			AngularAcceleration[] alpha = new AngularAcceleration[] {new AngularAcceleration()};
			Position[] r = new Position[] {new Position()};// from A to center

			m[0].kg = 10;

			Force[] f = new Force[] {new Force(), new Force()};
			f[0].ZVariableQ = true;
			f[1].Z = - m[0].kg*Constant.AccelerationOfGravity;
			Forces[0] = new TotalForce(f); a[0].ZVariableQ=true;
			
			I[0].XX = 2500;
			Torque[] tau = new Torque[] {new Torque()};
			tau[0].XVariableQ = true;
			Taus[0] = new TotalTorque(tau); alpha[0].XVariableQ = true;
			r[0].Y = -5;

			// Min1 ties the torque to force times the Y offset, and Min2 ties angular to linear
			// acceleration. Both are registered through Constraint before Solve runs.
			NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero [] constraint = new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero[] {
				new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min1),
				new NewtonEquationInvolvingTorque.ConstraintFunctionToBeZero(Min2)};

			NewtonEquationInvolvingTorque newton = 
				new NewtonEquationInvolvingTorque(Forces, m, a, Taus, I, alpha, r);

			newton.Constraint(constraint);
			newton.Solve();

			result += Convert.ToString(a[0].Z) + "\r\n";
			// With I = 2500 and m·r² = 10·25 = 250, this is −g/(1 + 10) = −g/11. r.Y is squared,
			// so its negative sign drops out.
			result += Convert.ToString(- Constant.AccelerationOfGravity/(1+I[0].XX/m[0].kg/r[0].Y/r[0].Y)) + "\r\n";
			result += Convert.ToString(Forces[0].DecomposedForce[0].Z) + "\r\n";
			// The same numbers give m·g/(1 + 250/2500) = 10g/1.1, about 9.09g.
			result += Convert.ToString(m[0].kg*Constant.AccelerationOfGravity/(1+m[0].kg*r[0].Y*r[0].Y/I[0].XX)) + "\r\n";
		}

		private double Min1(TotalForce[] f,  Mass[] m,  Acceleration[] a,  TotalTorque[] tau,
			MomentOfInertia[] I,  AngularAcceleration[] alpha,  Position[] radius)
		{
			return f[0].DecomposedForce[0].Z * radius[0].Y + tau[0].DecomposedTorque[0].X;
		}
		private double Min2(TotalForce[] f,  Mass[] m,  Acceleration[] a,  TotalTorque[] tau,
			MomentOfInertia[] I,  AngularAcceleration[] alpha,  Position[] radius)
		{
			// r.Y = -5 keeps its sign here, so a downward a.Z pairs with a positive alpha.X when
			// this returns zero.
			return alpha[0].X - a[0].Z/radius[0].Y;
		}
	}
}
