/*
 * Computes the curl of a planar swirl field at (1,2,3) and then at (2,4,5). It appends each curl's
 * three components one per line, reusing the Curl object and overwriting the coordinate array in
 * place.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter4.Section4 {
    public class Example10 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Function.ToLastType<double[], double[]> f;
            double[] p;
            Curl c;
            
            f = new Function.ToLastType<double[], double[]>(ff);
            
            p = new double[3] {1, 2, 3};
            c = new Curl(f, p);
            
            c.Compute();
            result += c.Result[0] + "\r\n";
            result += c.Result[1] + "\r\n";
            result += c.Result[2] + "\r\n";
            
            // Both ∂F₂/∂x and ∂F₁/∂y equal (x² − y²) / (x² + y²)², so every curl component is 0
            // away from the z-axis. Expect zeros up to numerical error at both points.
            p[0] = 2; p[1] = 4; p[2] = 5;
            c.Compute();
            result += c.Result[0] + "\r\n";
            result += c.Result[1] + "\r\n";
            result += c.Result[2] + "\r\n";
        }
        
        /// <summary>
        /// When x = y = 0 the first two entries are 0/0, which gives NaN rather than an exception.
        /// </summary>
        private double[] ff(double[] x) {
            return new double[3] {
                x[1] / (x[0] * x[0] + x[1] * x[1]),
                -x[0] / (x[0] * x[0] + x[1] * x[1]),
                0
            };
        }
    }
}
