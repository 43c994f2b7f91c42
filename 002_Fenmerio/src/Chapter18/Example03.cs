/*
 * Only appends a fixed message to Result, once per Compute call.
 */
namespace Fenmerio.Chapter18 {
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
