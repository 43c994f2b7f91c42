/*
 * Builds the tangent plane of the graph of func at (1, 0) and appends the plane's x coefficient, y
 * coefficient and constant, one per line.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter2.Section3
{
    public class Example05
    {
        private string result;
        public Example05()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var f = new Function.ToLastType<double, double, double>(func);
            Point point = new Point(2);
            point.Coordinate[0] = 1;
            point.Coordinate[1] = 0;
            TangentPlaneOfGraph tangentPlaneOfGraph
                             = new TangentPlaneOfGraph(f, point);
            tangentPlaneOfGraph.Compute();
            this.result += tangentPlaneOfGraph.CoefficientOfX.ToString() + "\r\n";
            this.result += tangentPlaneOfGraph.CoefficientOfY.ToString() + "\r\n";
            this.result += tangentPlaneOfGraph.Constant.ToString() + "\r\n";
        }
        /// <summary>
        /// At (1,0): f = 2, ∂f/∂x = 2x + y·e^{xy} = 2 and ∂f/∂y = 4y³ + x·e^{xy} = 1, so the plane
        /// z = 2 + 2(x−1) + y gives 2, 1 and 0.
        /// </summary>
        private double func(double x, double y)
        {
            return x * x + y * y * y * y + Math.Exp(x * y);
        }
    }
}
