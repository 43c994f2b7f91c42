/*
 * Compute only sets Result to a fixed text message.
 */
namespace Fenmerio.Chapter39 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	
	public class Example13 {
		private string result;
		
		public Example13() {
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
