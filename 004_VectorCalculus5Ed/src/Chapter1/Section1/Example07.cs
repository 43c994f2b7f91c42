/*
 * Forms the vector 2i + 3j + 2k and appends its components, 2, 3 and 2, to result as one
 * space-separated line. Each further Compute call appends another line.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section1 {
    public class Example07 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Vector v = 2 * UnitVector.i + 3 * UnitVector.j + 2 * UnitVector.k;
            result += v[0] + "   ";
            result += v[1] + "   ";
            result += v[2] + "\r\n";
        }
    }
}
