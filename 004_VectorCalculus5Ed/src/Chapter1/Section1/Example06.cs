/*
 * Builds the vector e·i + π·j − √3·k from three coefficients and appends its components to result
 * as one space-separated line ending in CRLF. result starts null, and each Compute call appends
 * another line.
 */
using System;
using Science.Mathematics.VectorCalculus;


namespace VectorCalculus5Ed.Chapter1.Section1 {
    public class Example06 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            double[] a = new double[3];
            a[0] = Math.E;
            a[1] = Math.PI;
            a[2] = -Math.Sqrt(3);
            // The components come out as about 2.718, 3.142 and −1.732.
            Vector v = a[0] * UnitVector.i + a[1] * UnitVector.j
                + a[2] * UnitVector.k;
            result += v[0] + "   ";
            result += v[1] + "   ";
            result += v[2] + "\r\n";
        }
    }
}
