/*
 * Compute only sets Result to a fixed text message; no physics value is calculated here.
 */
namespace Fenmerio.Chapter11 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	
	public class Example10 {
		private string result;
		
		public Example10() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			result = "Read the book!";
		}
	}
}
