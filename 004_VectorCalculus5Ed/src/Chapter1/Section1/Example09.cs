/*
 * Builds the three edge vectors of triangle ABC, going A to B, B to C and C to A. It appends their
 * sum to result as one line of components.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section1 {
    public class Example09 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Point A = new Point(3);
            A[0] = -2;
            A[1] = -1;
            
            Point B = new Point(3);
            B[0] = -3;
            B[1] = -3;
			
			Point C = new Point(3);
			C[0] = -1; C[1] = -4;
            
			Vector a = new Vector(A, B);
			Vector b = new Vector(B, C);
			Vector c = new Vector(C, A);
			
            // The edges form a closed loop, so their sum is zero. With end-minus-start edges the x
            // parts are −1 + 2 − 1 and the y parts are −2 − 1 + 3. Every printed component is
            // therefore 0.
            Vector v = a + b + c;
            result += v[0] + "   ";
            result += v[1] + "   ";
            result += v[2] + "\r\n";
        }
    }
}
