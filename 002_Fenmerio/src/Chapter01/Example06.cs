/*
 * Feeds a Length of magnitude 3000 through Unit.mileTOm, doubles the number it returns, and stores
 * that as the Result text.
 */
namespace Fenmerio.Chapter01 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example06 {
		private string result;
		
		public Example06() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Length l = new Length();
			l.Magnitude = 3000;
			double l1 = Unit.mileTOm(l)*2;
			result = Convert.ToString(l1);
		}
	}
}
