/*
 * Computes the distance from the point (2, 0, -1) to the plane with normal (3, -2, 8) through the
 * tip of 0.5j, then appends 1/√77 for comparison.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section3
{
    public class Example12
    {
        private string result;

        public Example12() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Point p = new Point(3);
            p[0] = 2; p[1] = 0; p[2] = -1;
            Plane plane = new Plane();
            Vector normal = 3 * UnitVector.i - 2 * UnitVector.j + 8 * UnitVector.k;
            plane.Normal = normal;
            Vector tipOnThrough = .5 * UnitVector.j;
            plane.ThroughTip = tipOnThrough;
            Distance d = new Distance();
            // The plane is 3x - 2y + 8z = -1, so the distance is |6 - 0 - 8 + 1| / √(9 + 4 + 64) =
            // 1/√77 ≈ 0.114.
            double dist = d.FromPointToPlane(p, plane);
            result += dist + "\r\n";
            result += 1 / Math.Sqrt(77) + "\r\n";
        }
    }
}
