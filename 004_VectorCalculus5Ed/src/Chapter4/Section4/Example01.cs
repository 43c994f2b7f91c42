/*
 * Computes the divergence of F = (x²y, z, xyz) at two points. It appends one value per line,
 * reusing one Divergence object and one coordinate array.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter4.Section4 {
    public class Example01 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            Function.ToLastType<double[], double[]> f;
            double[] p;
            Divergence d;
            
            f = new Function.ToLastType<double[], double[]>(ff);
            
            p = new double[3] {1, 2, 3};
            d = new Divergence(f, p);
            
            d.Compute();
            result += d.Result + "\r\n";
            
            // The array is overwritten in place, and Compute runs again on the same Divergence
            // object. The exact divergence is 2xy + 0 + xy = 3xy, which is 6 at (1,2,3) and 24 at
            // (2,4,3).
            p[0] = 2; p[1] = 4; p[2] = 3;
            d.Compute();
            result += d.Result + "\r\n";
        }
        
        private double[] ff(double[] x) {
            return new double[] {
                x[0] * x[0] * x[1],
                x[2],
                x[0] * x[1] * x[2]
            };
        }
    }
}
