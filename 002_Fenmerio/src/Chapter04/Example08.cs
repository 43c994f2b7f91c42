/*
 * Computes the centripetal acceleration of a body circling at radius 1.496e11 m once per 3.1536e7
 * s and stores it, negative, in Y.
 */
namespace Fenmerio.Chapter04 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example08 {
		private string result;
		
		public Example08() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Length l = new Length();
			l.m = 1.496*System.Math.Pow(10,11);
			Time t = new Time();
			t.s = 3.1536e7;
			Velocity v = new Velocity();
			// 2π·1.496e11/3.1536e7 ≈ 2.98e4; squared and divided by the radius this gives ≈
			// 5.94e-3.
			v.X = -2*3.1415926535897931d*l.m/t.s;
			Acceleration a = new Acceleration();
			a.Y = - v.mPERs*v.mPERs/l.m;
			result += a.ToString();
		}
	}
}
