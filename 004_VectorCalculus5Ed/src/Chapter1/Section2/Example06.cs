/*
 * Takes the point r(3) = (cos 3, sin 3) on the unit circle and its tangent v = (−sin 3, cos 3). It
 * appends their vector product, a double, to result.
 */
using System;
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section2 {
    public class Example06 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            double t = 3;
            Vector r = Math.Cos(t) * UnitVector.i + Math.Sin(t) * UnitVector.j;
            Vector v = - Math.Sin(t) * UnitVector.i
                + Math.Cos(t) * UnitVector.j;
            // The terms cos3·(−sin3) and sin3·cos3 cancel, so dp is 0. It is appended with no
            // separator or line break.
            double dp = r * v;
            result += dp;
        }
    }
}
