/*
 * Integrates the field (x³, y, z) along the unit circle (0, cos t, sin t) for t from 0 to 2π. It
 * appends the LineIntegral result, then the exact value 0 for comparison.
 */
using System;
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter7.Section2 {
    public class Example05 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            Function.ToLastType<double, double[]> c
                = new Function.ToLastType<double, double[]>(func);
            Path p = new Path(c);
            p.ParameterFrom = 0;
            p.ParameterTo = Math.PI * 2;
            
            Function.ToLastType<double[], double[]> g
                = new Function.ToLastType<double[], double[]>(f);
            VectorField v = new VectorField(g);
            
            LineIntegral li = new LineIntegral(v, p);
            li.Compute();
            result += li.Result + "\r\n";
            
            // The exact value is 0, because on the path F·c′ = cos t·(−sin t) + sin t·cos t = 0.
            // The field is also the gradient of x⁴/4 + (y² + z²)/2 and the path is closed.
            double r = 0;
            result += r + "\r\n";
        }
        
        /// <summary>
        /// Lies in the plane x = 0, so the x³ term of the field never contributes.
        /// </summary>
        private double[] func(double t) {
            return new double[3] {
                0,
                Math.Cos(t),
                Math.Sin(t)
            };
        }
        
        private double[] f(double[] x) {
            return new double[3] { x[0] * x[0] * x[0], x[1], x[2] };
        }
    }
}
