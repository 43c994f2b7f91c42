/*
 * Compute stores the number 5e10, formatted by Convert.ToString, as Result; Result stays null
 * until Compute has run.
 */
namespace Fenmerio.Chapter01 {
	using Science;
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
			double s = 5e10;
			result = Convert.ToString(s);
		}
	}
}
