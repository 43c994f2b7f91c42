/*
 * Computes the area of triangle PQR. It turns each point into a vector, combines the two edges
 * from P with %, and appends half the length of that result.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section3 {
    public class Example08 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Point P = new Point(3);
			P[0] = 1;
			P[1] = 1;
            Vector p = new Vector(P);
			Point Q = new Point(3);
			Q[0] = 0;
			Q[1] = 2;
            Vector q = new Vector(Q);
			Point R = new Point(3);
			R[0] = 3;
			R[1] = 2;
			Vector r = new Vector(R);
			
			// If the three points share their third coordinate, the edges are (−1,1,0) and
			// (2,1,0). Their cross product is (0,0,−3), so the printed area is 3 / 2 = 1.5.
			Vector v = (q - p) % (r - p);
			
			result += v.Length / 2 + "\r\n";
        }
    }
}
