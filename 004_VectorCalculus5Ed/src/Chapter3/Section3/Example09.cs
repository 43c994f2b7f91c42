/*
 * Compute appends only a fixed textbook note to result, and Result returns null before the first
 * call.
 */
namespace VectorCalculus5Ed.Chapter3.Section3 {
    public class Example09 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            result += "Read the textbook.";
        }
    }
}
