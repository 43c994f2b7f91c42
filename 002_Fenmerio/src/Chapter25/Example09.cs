/*
 * Compute only appends a fixed message to Result, once per call.
 */
namespace Fenmerio.Chapter25 {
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
			result += "Read the book!";
		}
	}
}
