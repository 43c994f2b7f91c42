/*
 * Traces the level curve x² + y² = 0.5 inside the square −1 < x, y < 1 and writes each found point
 * as an x, tab, y line into the Result text. Compute wires Box into a Domain2D as its tests and
 * func into a LevelCurve as the surface, so it must run before Result is read.
 */
using Function = Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section1
{
    /// <summary>
    /// Example 3  xsquare + ysquare .  |   Chapter 2.1    |   Page 73.
    /// </summary>
    public class Example03
    {
        private string result;
        public Example03()
        {}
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

            Science.Mathematics.VectorCalculus.LevelCurve xsquareminusysquare = new Science.Mathematics.VectorCalculus.LevelCurve(fc, 0.5d, domain);
            xsquareminusysquare.FindCurve(0.01d);
            // CurvePointX and CurvePointY are read with the same index, so the loop relies on both
            // lists having equal length.
            for (int i = 0; i < xsquareminusysquare.CurvePointX.Count; i++)
            {
                result += xsquareminusysquare.CurvePointX[i].ToString() + "\t";
                result += xsquareminusysquare.CurvePointY[i].ToString() + "\r\n";
            }
        }


        private double func(double x, double y)
        {
            return x * x + y * y;
        }
        private double[] Box(double x, double y)
        {
            // Every entry is below zero only for points inside the open square. At (0.5, 0.5) it
            // returns −0.5, −1.5, −0.5, −1.5, while at x = 1 the first entry reaches 0.
            double[] a = new double[4];
            a[0] = x - 1.0;
            a[1] = -x - 1.0;
            a[2] = y - 1.0;
            a[3] = -y - 1.0;

            return a;
        }
    }
}
