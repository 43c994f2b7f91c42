/*
 * Computes the gradient of the distance from the origin at p = (2.5, 4.5, 1.5). It appends the
 * three components, then their sum of squares as a check that the gradient has unit length.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter2.Section6 {
    public class Example01 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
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
            // The exact gradient is p / |p|, with |p| = √28.75 ≈ 5.362, giving about (0.466,
            // 0.839, 0.280). Its squared length is 1 up to numerical error.
            result += (
                g.Result[0] * g.Result[0]
                + g.Result[1] * g.Result[1]
                + g.Result[2] * g.Result[2]
            ) + "\r\n";
        }
        
        /// <summary>
        /// Returns the Euclidean norm of the first three entries of x.
        /// </summary>
        private double func(
            double[] x
        ) {
            return Math.Sqrt(
                x[0] * x[0] + x[1] * x[1] + x[2] * x[2]
            );
        }
    }
}
