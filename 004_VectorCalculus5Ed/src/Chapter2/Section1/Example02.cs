/*
 * Builds a Domain2D for the square with corners (-1, -1) and (1, 1), described both by its bounds
 * and by the box conditions. It then passes func, the constant 3 and that domain to a LevelCurve,
 * calls FindCurve with 0.01, and appends each point found as an x, tab, y line.
 */
using Science.Mathematics.VectorCalculus;
using static Science.Mathematics.Function;

namespace VectorCalculus5Ed.Chapter2.Section1
{
    public class Example02
    {
        string result;

        public Example02()
        {
        }

        // property
        public string Result
        {
            get { return result; }
        }

        public void Compute()
        {
            ToLastType<double, double, double[]> Box = box;
            Domain2D d = new Domain2D();

            d.ConditionFunctionsLessThanZero = Box;
            d.LowerBoundOfX = -1;
            d.LowerBoundOfY = -1;
            d.UpperBoundOfX = +1;
            d.UpperBoundOfY = +1;
            // func equals 3 exactly on the line x + y = 1, which crosses the square from (0, 1) to
            // (1, 0).
            ToLastType<double, double, double> dff = func;
            LevelCurve lv = new LevelCurve(dff, 3, d);

            lv.FindCurve(0.01);
            // CurvePointY is indexed using the count of CurvePointX, so both lists must hold the
            // same number of points.
            for (int i = 0; i < lv.CurvePointX.Count; i++)
            {
                result += lv.CurvePointX[i].ToString() + "\t";
                result += lv.CurvePointY[i].ToString() + "\r\n";
            }
        }

        private double func(double x, double y)
        {
            return x + y + 2;
        }

        /// <summary>
        /// All four values are negative exactly when -1 &lt; x &lt; 1 and -1 &lt; y &lt; 1; for
        /// example, x = 1.2 gives d[0] = 0.2, so that point fails.
        /// </summary>
        private double[] box(double x, double y)
        {
            double[] d = new double[4];

            d[0] = x - 1;
            d[1] = -x - 1;
            d[2] = y - 1;
            d[3] = -y - 1;
            return d;
        }
    }
}
