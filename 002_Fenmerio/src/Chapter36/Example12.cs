/*
 * Chains two lenses. The first lens's image distance sets the second's object distance as 0.2
 * minus that value. Only the second image distance is printed.
 */
namespace Fenmerio.Chapter36 {
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example12 {
		private string result;
		
		public Example12() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Lens l1 = new Lens();
			Lens l2 = new Lens();
			l1.FocalLength = 0.1;
			l1.ObjectDistance = 0.3;
			l1.FindImageDistance();
			
			l2.FocalLength = 0.2;
			l2.ObjectDistance = 0.2 - l1.ImageDistance;
			l2.FindImageDistance();
			result += Convert.ToString(l2.ImageDistance);
		}
	}
}
