/*
 * Computes the gradient of x·y + z at p = (2.5, 4.5, 1.5) and appends its three components as one
 * line.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter2.Section6 {
    public class Example02 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        /// <summary>
        /// The exact gradient is (y, x, 1), so the expected output is 4.5, 2.5 and 1.
        /// </summary>
        public void Compute() {
            Function.ToLastType<double[], double> f;
            double[] p;
            Gradient g;
            
            f = new Function.ToLastType<double[], double>(func);
            
            p = new double[3] { 2.5, 4.5, 1.5 };
            
            g = new Gradient(f, p);
            
            g.Compute();
            
            result += g.Result[0] + "  ";
            result += g.Result[1] + "  ";
            result += g.Result[2] + "\r\n";
        }
        
        /// <summary>
        /// Linear in z and bilinear in x and y, so second and higher derivatives play no part.
        /// </summary>
        private double func(double[] x) {
            return x[0] * x[1] + x[2];
        }
    }
}
