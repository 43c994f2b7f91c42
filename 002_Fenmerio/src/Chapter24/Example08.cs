/*
 * Appends a fixed text message to Result; repeated Compute calls repeat the text.
 */
namespace Fenmerio.Chapter24 {
	using Science;
	using static Science.Mathematics.Function;
	using Science.Physics.GeneralPhysics;
	
	
	
	public class Example08 {
		private string result;
		
		public Example08() {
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
