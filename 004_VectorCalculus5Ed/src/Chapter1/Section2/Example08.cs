/*
 * Projects between a = i + j and b = i − 2j and appends the three components of the projection to
 * result as one space-separated line.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section2 {
    public class Example08 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Vector a = UnitVector.i + UnitVector.j;
            Vector b = UnitVector.i - 2 * UnitVector.j;
            // The dot product a·b is 1 − 2 = −1, so the projection points against the vector it
            // lies along.
            Vector op = a.OrthogonalProjection(b);
            result += op[0] + "   ";
            result += op[1] + "   ";
            result += op[2] + "\r\n";
        }
    }
}
