/*
 * Compute only sets Result to a fixed text message.
 */
namespace Fenmerio.Chapter42 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	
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
			result = "Read the book!";
		}
	}
}
