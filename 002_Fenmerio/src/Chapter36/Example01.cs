/*
 * Compute only sets Result to a fixed text message.
 */
namespace Fenmerio.Chapter36 {
	using Science.Physics.GeneralPhysics;
	
	
	
	public class Example01 {
		private string result;
		
		public Example01() {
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
