/*
 * Wraps a straight-line parametrisation in a Path limited to t from 2 to 4 and hands it to a
 * Curve. It calls Find with 0.01 and then appends every point in CoordinatesOfPoints as a
 * tab-separated line.
 */
using Science.Mathematics.VectorCalculus;
using Function = Science.Mathematics.Function;


namespace VectorCalculus5Ed.Chapter2.Section4 {
    public class Example01 {
        private string result;
        
        
        public string Result {
            get {
                return result;
            }
        }
        
        
        public void Compute() {
            Function.ToLastType<double, double[]> c = new Function.ToLastType<double, double[]>(func);
            Path p = new Path(c);
            p.ParameterFrom = 2;
            p.ParameterTo = 4;
            Curve l = new Curve(p);
            l.Find(0.01);
            for (int i = 0; i < l.CoordinatesOfPoints.Count; i++) {
                // Each list entry is cast to double[]. An entry of any other type throws
                // InvalidCastException.
                double[] x = (double[]) (l.CoordinatesOfPoints[i]);
                result += x[0] + "\t  ";
                result += x[1] + "\t  ";
                result += x[2] + "\r\n";
            }
        }
        
        /// <summary>
        /// The line through (1,2,3) with direction (1,3,2), so t = 2 gives (3,8,7) and t = 4 gives
        /// (5,14,11).
        /// </summary>
        private double[] func(double t) {
            return new double[3] {
                1 + t, 2 + 3 * t, 3 + 2 * t
            };
        }
    }
}
