/*
 * Computes the scalar triple product of a = (1,0,3), b = (2,1,−2) and c = (5,0,4) and appends it
 * as one line.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section3 {
    public class Example09 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Vector
                a = UnitVector.i + 3 * UnitVector.k,
                b = 2 * UnitVector.i + UnitVector.j - 2 * UnitVector.k,
                c = 5 * UnitVector.i + 4 * UnitVector.k;
            // In C#, % and * share precedence and group left to right, so this is (a % b) * c.
            // With a × b = (−3, 8, 1), the dot product with c gives −15 + 0 + 4 = −11.
            double dp = a % b * c;
            result += dp + "\r\n";
        }
    }
}
