/*
 * Checks the triangle inequality for a = (1,1,0) and b = (2,1,1). It appends the length of a + b,
 * then " <= ", then the sum of the two lengths.
 */
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section2 {
    public class Example09 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Vector a = UnitVector.i + UnitVector.j;
            Vector b = 2 * UnitVector.i + UnitVector.j + UnitVector.k;
            Vector s = a + b;
            // |a + b| = |(3,2,1)| = √14 ≈ 3.742, and |a| + |b| = √2 + √6 ≈ 3.864.
            double l = a.Length + b.Length;
            result += s.Length + " <= ";
            result += l + "\r\n";
        }
    }
}
