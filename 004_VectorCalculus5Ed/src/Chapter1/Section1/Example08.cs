/*
 * Builds a vector from two points that differ by 1 in the first coordinate and by 2 in the second.
 * It appends that vector's three components to result as one space-separated line.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section1 {
    public class Example08 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            // Only indices 0 and 1 are assigned, so index 2 keeps whatever Point(3) starts with,
            // and v[2] reflects that.
            Point P1 = new Point(3);
            P1[0] = 3;
            P1[1] = 5;
			
            Point P2 = new Point(3);
            P2[0] = 4;
            P2[1] = 7;
			
            Vector v = new Vector(P1, P2);
            result += v[0] + "   ";
            result += v[1] + "   ";
            result += v[2] + "\r\n";
        }
    }
}
