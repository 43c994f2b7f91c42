/*
 * Checks the chain rule at p = (4,1,1) for f applied to the output of g. It appends the derivative
 * row that ChainRule computes, then a hand-derived formula for its first entry on a separate line.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter2.Section5 {
    public class Example02 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            Function.ToLastType<double[], double[]> f, g;
            double[] p;
            ChainRule cr;
            
            f = new Function.ToLastType<double[], double[]>(funcf);
            g = new Function.ToLastType<double[], double[]>(funcg);
            
            p = new double[3] {4, 1, 1};
            
            cr = new ChainRule(f, g, p);
            
            cr.Compute();
            
            result += cr.Result[0, 0] + "    ";
            result += cr.Result[0, 1] + "    ";
            result += cr.Result[0, 2] + "\r\n";
            
            // ∂/∂x of f(g(x)) is 2u·2xy − (−z·e^(−xz)) = 4x³y² + z·e^(−xz). At p this is 256 +
            // e^(−4) ≈ 256.0183, which should match Result[0,0].
            result += (4 * p[0] * p[0] * p[0] * p[1] * p[1]
                + p[2] * Math.Exp(-p[0] * p[2])) + "\r\n";
        }
        
        private double[] funcf(double[] x) {
            return new double[1] {
                x[0] * x[0] + x[1] * x[1] - x[2]
            };
        }
        
        /// <summary>
        /// Maps (x,y,z) to (x²y, y², e^(−xz)), which at p is (16, 1, e^(−4)).
        /// </summary>
        private double[] funcg(double[] x) {
            return new double[3] {
                x[0] * x[0] * x[1],
                x[1] * x[1],
                Math.Exp(-x[0] * x[2])
            };
        }
    }
}
