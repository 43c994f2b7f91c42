/*
 * Samples points on a level surface of func(x,y,z) = x²+y²−z² inside a bounded domain, then prints
 * each found point with func re-evaluated there. The domain combines the box [−1,1]³ with Circle,
 * set as its less-than-zero condition function. LevelSurface receives func, the value −0.1 and the
 * domain, and FindSurface is called with 0.1. The points come back as three lists that are read at
 * the same index.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section1
{
    public class Example06
    {
        private string result;


        public Example06()
        {
        }

        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double, double, double, double[]> conditionFunctions = Circle;
            Domain3D d = new Domain3D();
            d.ConditionFunctionsLessThanZero = conditionFunctions;
            d.LowerBoundOfX = -1.0;
            d.LowerBoundOfY = -1.0;
            d.LowerBoundOfZ = -1.0;
            d.UpperBoundOfX = 1.0;
            d.UpperBoundOfY = 1.0;
            d.UpperBoundOfZ = 1.0;

            ToLastType<double, double, double, double> function = func;

            LevelSurface l = new LevelSurface(function, -0.1, d);
            l.FindSurface(0.1);

            // The loop bound uses only SurfacePointX.Count, so the Y and Z lists must be at least
            // as long.
            for (int j = 0; j < l.SurfacePointX.Count; j++)
            {
                // This is func recomputed at the stored point, so it shows the level each point
                // actually reached.
                double error = (double)l.SurfacePointX[j] * (double)l.SurfacePointX[j] +
                               (double)l.SurfacePointY[j] * (double)l.SurfacePointY[j] -
                               (double)l.SurfacePointZ[j] * (double)l.SurfacePointZ[j];

                result = result + l.SurfacePointX[j] + "\t  ";
                result = result + l.SurfacePointY[j] + "\t  ";
                result = result + l.SurfacePointZ[j] + "\t  ";
                result = result + error + "\r\n";
            }
        }

        private double func(double x, double y, double z)
        {
            return x * x + y * y - z * z;
        }

        /// <summary>
        /// Returns one condition value, x²+y²+z²−10. Inside the box x²+y²+z² ≤ 3, so this value is
        /// at most −7 and always negative there.
        /// </summary>
        private double[] Circle(double x, double y, double z)
        {
            double[] circle = new double[1];
            circle[0] = x * x + y * y + z * z - 10.0;
            return circle;
        }
    }
}
