/*
 * Sets up masses of 10 and 20 kg. Each has a weight force and a second force whose Y is flagged
 * variable. Forces, masses and accelerations go to NewtonEquation, and two constraint callbacks,
 * registered before Solve, tie the bodies together. Result reads the solved values back from the
 * same arrays. The last two lines print closed-form expressions in the masses and gravity for
 * comparison.
 */
namespace Fenmerio.Chapter05 {
	using System;
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	public class Example09 {
		private string result;
		
		public Example09() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			TotalForce[] totalForce = new TotalForce[2];
			Mass[] m = new Mass[2];
			Acceleration[] a = new Acceleration[2];
			m[0] = new Mass();
			m[0].kg = 1e1;
			m[1] = new Mass();
			m[1].kg = 2e1;
			Force[] f = new Force[2];
			f[0] = new Force();
			f[0].YVariableQ = true;
			f[1] = new Force();
			f[1].Y = -m[0].kg*Constant.AccelerationOfGravity;
			totalForce[0] = new TotalForce(f);
			Force[] f1 = new Force[2];
			f1[0] = new Force();
			f1[1] = new Force();
			f1[0].YVariableQ = true;
			f1[1].Y = -m[1].kg*Constant.AccelerationOfGravity;
			totalForce[1] = new TotalForce(f1);
			a[0] = new Acceleration();
			a[0].YVariableQ = true;
			a[1] = new Acceleration();
			a[1].YVariableQ = true;
			// The three arrays line up by index: entry 0 is the 10 kg body and entry 1 the 20 kg
			// body.
			NewtonEquation newtonEquation = new NewtonEquation(totalForce, m, a);
			NewtonEquation.ConstraintFunctionToBeZero[] c = new NewtonEquation.ConstraintFunctionToBeZero[2];
			c[0] = new NewtonEquation.ConstraintFunctionToBeZero(this.Min0);
			c[1] = new NewtonEquation.ConstraintFunctionToBeZero(this.Min1);
			// Must come before Solve so that the callbacks take part in it.
			newtonEquation.Constraint(c);
			newtonEquation.Solve();
			result = result + Convert.ToString(a[0].Y) + "\r\n";
			result = result + Convert.ToString(totalForce[1].DecomposedForce[0].Y) + "\r\n";
			// (20-10)/(10+20) gives one third of the gravity constant.
			result = result + Convert.ToString((m[1].kg - m[0].kg)/(m[0].kg + m[1].kg)*Constant.AccelerationOfGravity) + "\r\n";
			// 2·20·10/30 gives 40/3 times the gravity constant.
			result = result + Convert.ToString(2*m[1].kg*m[0].kg/(m[0].kg + m[1].kg)*Constant.AccelerationOfGravity) + "\r\n";
		}
		
		/// <summary>
		/// Zero when the first force of each body has the same Y.
		/// </summary>
		private double Min0(TotalForce [] f, Mass [] m, Acceleration [] a) {
			return f[0].DecomposedForce[0].Y - f[1].DecomposedForce[0].Y;
		}
		
		/// <summary>
		/// Zero when the two Y accelerations are equal and opposite.
		/// </summary>
		private double Min1(TotalForce [] f, Mass [] m, Acceleration [] a) {
			return a[0].Y + a[1].Y;
		}
	}
}
