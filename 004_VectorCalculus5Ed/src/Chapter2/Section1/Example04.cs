/*
 * Traces the level curve x² − y² = −0.5, that is y² = x² + 0.5, within −1 ≤ x, y ≤ 1 and writes
 * each point as an x, tab, y line to Result. The domain test here never rejects a point, so only
 * the bounds limit the search.
 */
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section1
{
    /// <summary>
    /// Example 4 Steepest level curve  |   Chapter 2.1    |   Page 73-74.
    /// </summary>
    public class Example04
    {
        private string result;
        public Example04()
        { }
        public string Result{get{return result;}}
        public void Compute()
        {
            Function.ToLastType<double, double, double[]> partialConditions = Box;

            Science.Mathematics.VectorCalculus.Domain2D domain = new Science.Mathematics.VectorCalculus.Domain2D();
            domain.ConditionFunctionsLessThanZero = partialConditions;
            domain.LowerBoundOfX = -1;
            domain.LowerBoundOfY = -1;
            domain.UpperBoundOfX = 1;
            domain.UpperBoundOfY = 1;

            Function.ToLastType<double, double, double> fc = func;

            Science.Mathematics.VectorCalculus.LevelCurve xsquareminusysquare = new Science.Mathematics.VectorCalculus.LevelCurve(fc, -0.5d, domain);
            xsquareminusysquare.FindCurve(0.01d);
            for (int i = 0; i < xsquareminusysquare.CurvePointX.Count; i++)
            {
                result += xsquareminusysquare.CurvePointX[i].ToString() + "\t";
                result += xsquareminusysquare.CurvePointY[i].ToString() + "\r\n";
            }
        }
        /// <summary>
        /// For example, x = 0 gives y = ±0.707, and y = ±1 gives x = ±0.707, the ends of the two
        /// branches inside the square.
        /// </summary>
        private double func(double x, double y)
        {
            return x * x - y * y;
        }
        /// <summary>
        /// Returns a single −1 for every point, so the less-than-zero test always passes.
        /// </summary>
        private double[] Box(double x, double y)
        {
            double[] a = new double[1];
            a[0] = -1.0;

            return a;
        }

    }
}
