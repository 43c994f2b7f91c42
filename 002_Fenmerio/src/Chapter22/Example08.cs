/*
 * Compute appends a fixed message to Result; each call adds another copy of it.
 */
namespace Fenmerio.Chapter22 {
	using Science;
	using Science.Physics.GeneralPhysics;
	using static Science.Mathematics.Function;
	
	
	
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
