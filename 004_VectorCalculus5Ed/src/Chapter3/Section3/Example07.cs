/*
 * Builds a Hessian of ln(x² + y² + 1) from the point p and a second array q. It appends Result
 * followed by the 2×2 matrix, row by row.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Matrix = Science.Mathematics.LinearAlgebra.Matrix;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter3.Section3 {
    public class Example07 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            Function.ToLastType<double[], double> f;
            double[] p;
            double[] q;
            Hessian h;
            
            f = new Function.ToLastType<double[], double>(func);
            
            // new double[2] is zero-filled, so p is the origin.
            p = new double[2];
            q = new double[2] { 0.01, 0.03 };
            
            h = new Hessian(f, p, q);
            
            h.Compute();
            result += h.Result + "\r\n";
            result += h.Matrix[0, 0] + "   ";
            result += h.Matrix[0, 1] + "\r\n";
            result += h.Matrix[1, 0] + "   ";
            result += h.Matrix[1, 1] + "\r\n";
        }
        
        /// <summary>
        /// Near the origin this behaves like x² + y², so the exact second partials there are 2, 0,
        /// 0 and 2.
        /// </summary>
        private double func(double[] x) {
            return Math.Log(x[0] * x[0] + x[1] * x[1] + 1);
        }
    }
}
