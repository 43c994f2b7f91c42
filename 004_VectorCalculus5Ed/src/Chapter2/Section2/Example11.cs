/*
 * Compute appends only a fixed textbook note to result, and Result returns null before the first
 * call.
 */
namespace VectorCalculus5Ed.Chapter2.Section2 {
    public class Example11 {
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
