/*
 * Checks the quotient rule for derivatives at p = (4,1,1), where h = f / g. The first appended
 * line is the matrix of partial derivatives of h, computed directly. The second line rebuilds the
 * same row from the matrices of f and g as (g·Df − f·Dg) / g². Each function returns a one-element
 * array, so the matrices are read only in row 0.
 */
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter2.Section5 {
    public class Example01 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Function.ToLastType<double[], double[]> f, g, h;
            double[] p;
            MatrixOfPartialDerivatives m1, m2, m3;
            
            f = new Function.ToLastType<double[], double[]>(funcf);
            g = new Function.ToLastType<double[], double[]>(funcg);
            h = new Function.ToLastType<double[], double[]>(funch);
            
            p = new double[3] { 4, 1, 1 };
            
            m1 = new MatrixOfPartialDerivatives(f, p);
            m2 = new MatrixOfPartialDerivatives(g, p);
            m3 = new MatrixOfPartialDerivatives(h, p);
            
            m1.Compute();
            m2.Compute();
            m3.Compute();
            
            result += m3.Result[0, 0] + "    ";
            result += m3.Result[0, 1] + "    ";
            result += m3.Result[0, 2] + "\r\n";
            
            // At p, f = 18 and g = 17, with Df = (8,2,2) and Dg = (8,0,0). The combination is
            // (17·(8,2,2) − 18·(8,0,0)) / 289 = (−8, 34, 34) / 289 ≈ (−0.0277, 0.1176, 0.1176).
            Matrix m =
                (g(p)[0] * m1.Result - f(p)[0] * m2.Result)
                * (1 / g(p)[0] / g(p)[0]);
            result += m[0, 0] + "    ";
            result += m[0, 1] + "    ";
            result += m[0, 2] + "\r\n";
        }
        
        /// <summary>
        /// Squared distance from the origin, which reads x[0] through x[2].
        /// </summary>
        private double[] funcf(double[] x) {
            return new double[1] {
                x[0] * x[0] + x[1] * x[1] + x[2] * x[2]
            };
        }
        
        /// <summary>
        /// Always at least 1, so funch never divides by zero.
        /// </summary>
        private double[] funcg(double[] x) {
            return new double[1] {
                x[0] * x[0] + 1
            };
        }
        
        /// <summary>
        /// Evaluates funcf and funcg again at the same x instead of sharing their results.
        /// </summary>
        private double[] funch(double[] x) {
            return new double[1] { funcf(x)[0] / funcg(x)[0] };
        }
    }
}
