/*
 * Models a body slowing from 63 along X at a constant -31.5. A PolynomialFunction finds when its
 * velocity reaches zero. Velocity and Position are then each built from a start time, a start
 * value, a rate given as a function of time, and an end time. Func supplies the constant rate and
 * Func2 the matching velocity curve. The three printed blocks end with "==".
 */
namespace Fenmerio.Chapter02 {
	using Science;
	using Science.Mathematics.Calculus;
	using Vector = Science.Physics.GeneralPhysics.Vector;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example07 {
		private string result;
		
		public Example07() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Time t1 = new Time();
			Time t2 = new Time();
			t1.s = 0;
			t2.s = 2.0;
			Vector.FunctionOfTime f = new Vector.FunctionOfTime(this.Func);
			Vector.FunctionOfTime f2 = new Vector.FunctionOfTime(this.Func2);
			Velocity v = new Velocity();
			Position p = new Position();
			v.X = 63.0;
			PolynomialFunction pnp = new PolynomialFunction();
			// Which picks the power that the next Coefficient assignment writes, so it is set
			// again before each coefficient; MaximumPower 1 makes the polynomial linear.
			pnp.MaximumPower = 1;
			pnp.Which = 0;
			// Builds v(t) = 63 - 31.5t, whose root t = 2 s is when the body stops; the
			// coefficient of t is the acceleration given by Func.
			pnp.Coefficient = v.X;
			pnp.Which = 1;
			pnp.Coefficient = this.Func(t2).X;
			pnp.FindRoot();
			// result starts null, and C# string concatenation treats null as empty, so the first
			// append needs no setup.
			for (int i  = 0 ; i < pnp.Root.Length ; i++)
			result = result + Convert.ToString(pnp.Root[i].Real) + "==\r\n";
			Acceleration a = new Acceleration();
			a.VectorFunctionOfTime = f;
			// Worked check: 63 + (-31.5)*2 = 0, the velocity expected at t2.
			Velocity v1 = new Velocity(t1,v,a,t2);
			result = result + Convert.ToString(v1.X) + "\r\n";
			result = result + Convert.ToString(v1.Y) + "\r\n";
			result = result + Convert.ToString(v1.Z) + "==\r\n";
			p.X = 0.0;
			Velocity v2 = new Velocity();
			v2.VectorFunctionOfTime = f2;
			// Worked check: integrating Func2 from 0 to 2 gives 63*2 - 15.75*4 = 63.
			Position p2 = new Position(t1,p,v2,t2);
			result = result + Convert.ToString(p2.X) + "\r\n";
			result = result + Convert.ToString(p2.Y) + "\r\n";
			result = result + Convert.ToString(p2.Z) + "==\r\n";
		}
		
		/// <summary>
		/// Ignores t and returns the same vector on every call, so the acceleration is constant.
		/// </summary>
		private Science.Physics.GeneralPhysics.Vector Func(Science.Physics.GeneralPhysics.Time t) {
			Vector v = new Vector();
			v.X = -31.5;
			v.Y = 0;
			v.Z = 0;
			
			return v;
		}
		
		private Science.Physics.GeneralPhysics.Vector Func2(Science.Physics.GeneralPhysics.Time t) {
			Vector v = new Vector();
			v.X = 63 - 31.5*t.s;
			v.Y = 0;
			v.Z = 0;
			
			return v;
		}
	}
}
