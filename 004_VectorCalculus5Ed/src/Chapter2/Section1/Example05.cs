/*
 * Finds sample points on the level surface x²+y²+z² = 1 inside the cube [-1,1]³ and appends each
 * point's coordinates and its squared distance from the origin. Compute wraps func and Circle as
 * delegates, hands them to Domain3D and LevelSurface, calls FindSurface and then reads the three
 * coordinate lists index by index.
 */
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section1
{
    public class Example05
    {
        private string result;
        private double func(double x, double y, double z)
        {
            return x * x + y * y + z * z;
        }
        /// <summary>
        /// Returns a one-element array. Inside the cube x²+y²+z² is at most 3, so this value is
        /// never above −7 there.
        /// </summary>
        private double[] Circle(double x, double y, double z)
        {
            double[] fc = new double[1];
            fc[0] = x * x + y * y + z * z - 10;
            return fc;
        }
        public Example05()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            Function.ToLastType<double, double, double, double[]> fcc
                              = new Function.ToLastType<double, double, double, double[]>(Circle);
            Domain3D circleDomain = new Domain3D();
            circleDomain.ConditionFunctionsLessThanZero = fcc;
            circleDomain.LowerBoundOfX = -1;
            circleDomain.LowerBoundOfY = -1;
            circleDomain.LowerBoundOfZ = -1;
            circleDomain.UpperBoundOfX = 1;
            circleDomain.UpperBoundOfY = 1;
            circleDomain.UpperBoundOfZ = 1;
            var f = new Function.ToLastType<double, double, double, double>(func);
            LevelSurface levelSurface = new LevelSurface(f, 1, circleDomain);
            levelSurface.FindSurface(0.1);
            for (int i = 0; i < levelSurface.SurfacePointX.Count; i++)
            {
                // The sum recomputes func at the found point, so values near 1 show how closely
                // the point lies on the level surface. The X, Y and Z lists are indexed in step,
                // using the X count.
                double dd = (double)levelSurface.SurfacePointX[i] * (double)levelSurface.SurfacePointX[i]
                          + (double)levelSurface.SurfacePointY[i] * (double)levelSurface.SurfacePointY[i]
                          + (double)levelSurface.SurfacePointZ[i] * (double)levelSurface.SurfacePointZ[i];
                this.result += levelSurface.SurfacePointX[i].ToString() + "\t  ";
                this.result += levelSurface.SurfacePointY[i].ToString() + "\t  ";
                this.result += levelSurface.SurfacePointZ[i].ToString() + "\t  ";
                this.result += dd.ToString() + "\r\n";
            }
        }
    }
}
