/*
 * Compute only sets Result to a fixed text message.
 */
namespace Fenmerio.Chapter41 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	
	public class Example05 {
		private string result;
		
		public Example05() {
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
