/*
 * Computes a directional derivative of x²·e^(−yz) with DirectionalDerivative. It appends the
 * computed value, then the hand-computed value 2/√3 for comparison.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter2.Section6 {
    public class Example03 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            Function.ToLastType<double[], double> f;
            double[] p;
            Vector v;
            double[] d;
            DirectionalDerivative dd;
            
            f = new Function.ToLastType<double[], double>(func);
            
            // Each entry is 1/√3, so v has unit length: 3 · (1/3) = 1.
            p = new double[3] {
                1 / Math.Sqrt(3),
                1 / Math.Sqrt(3),
                1 / Math.Sqrt(3)
            };
            v = new Vector(p);
            
            d = new double[3] {
                1, 0, 0
            };
            
            dd = new DirectionalDerivative(f, v, d);
            
            dd.Compute();
            
            result += dd.Result + "\r\n";
            
            // At (1,0,0) the gradient is (2·1·e⁰, 0, 0) = (2,0,0). Dotting it with the unit vector
            // (1,1,1)/√3 gives 2/√3 ≈ 1.1547.
            result += (2 / Math.Sqrt(3)) + "\r\n";
        }
        
        private double func(double[] x) {
            return x[0] * x[0] * Math.Exp(-x[1] * x[2]);
        }
    }
}
