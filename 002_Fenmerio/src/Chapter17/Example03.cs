/*
 * Compute appends a fixed message to Result; repeated calls repeat the text.
 */
namespace Fenmerio.Chapter17 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	
	
	public class Example03 {
		private string result;
		
		public Example03() {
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
