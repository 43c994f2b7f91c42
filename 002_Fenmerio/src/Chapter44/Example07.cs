/*
 * Compute only sets Result to a fixed text message.
 */
namespace Fenmerio.Chapter44 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	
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
			result = "Read the book!";
		}
	}
}
