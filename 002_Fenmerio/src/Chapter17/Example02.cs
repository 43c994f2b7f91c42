/*
 * Appends a fixed text message to Result, and each further Compute call appends it again.
 */
namespace Fenmerio.Chapter17 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	
	public class Example02 {
		private string result;
		
		public Example02() {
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
