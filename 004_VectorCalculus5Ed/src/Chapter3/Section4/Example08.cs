/*
 * Finds a critical point of x + y + z on the unit sphere with LagrangeMultiplierMethod, starting
 * from p = (1,1,2) and multiplier 0.4. It appends the point's coordinates, the multiplier, and f
 * at the point, one per line.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter3.Section4 {
    public class Example08 {
        private string result;
        
        public string Result {
            get {
                return result;
            }
        }
        
        public void Compute() {
            Function.ToLastType<double[], double> f;
            Function.ToLastType<double[], double[]> g;
            double[] p;
            double[] l;
            LagrangeMultiplierMethod l1;
            
            f = new Function.ToLastType<double[], double>(func);
            g = new Function.ToLastType<double[], double[]>(gf);
            
            p = new double[] { 1, 1, 2 };
            
            // This starting multiplier has a single entry because gf returns one constraint.
            l = new double[1] { 0.4 };
            
            l1 = new LagrangeMultiplierMethod(f, g, p, l);
            
            l1.Compute();
            
            result += l1.CriticalPoint[0] + "\r\n";
            result += l1.CriticalPoint[1] + "\r\n";
            result += l1.CriticalPoint[2] + "\r\n";
            result += l1.LagrangeMultiplier[0] + "\r\n";
            // The exact critical points are ±(1,1,1)/√3. f there is ±√3 ≈ ±1.732, and the
            // multiplier has magnitude √3/2 ≈ 0.866.
            result += f(l1.CriticalPoint) + "\r\n";
        }
        
        private double func(double[] x) {
            return x[0] + x[1] + x[2];
        }
        
        /// <summary>
        /// The constraint is satisfied where this single value is 0, which is on the unit sphere.
        /// </summary>
        private double[] gf(double[] x) {
            return new double[1] {
                x[0] * x[0] + x[1] * x[1] + x[2] * x[2] - 1
            };
        }
    }
}
