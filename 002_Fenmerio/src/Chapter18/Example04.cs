/*
 * Takes one momentum through two divisions and prints how far the result falls short of 0.64.
 */
namespace Fenmerio.Chapter18 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	public class Example04 {
		private string result;
		
		public Example04() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			double m = 1.28;
			double v = 330.0;
			// 1.28 × 330 = 422.4; divided by 350 this is 1.207, half of that is 0.603, so about
			// 0.037 prints.
			double p = m*v;
			double vf = p/350;
			double v1 = vf/2;
			result = result +  System.Convert.ToString(0.64 - v1) + "\r\n";
		}
	}
}
