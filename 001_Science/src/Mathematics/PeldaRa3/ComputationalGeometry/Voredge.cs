namespace Science.Mathematics.PeldaRa3.ComputationalGeometry
{
    public class Voredge
    {
        public int nearpt;
        public Point[] p = new Point[2];        

        public Voredge()
        {
            // Sentinel values: 1e9 coordinates and index mark an edge not yet set.
            p[0] = new Point(1.0E9, 1.0E9);
            p[1] = new Point(1.0E9, 1.0E9);
            nearpt = 1000000000;
        }

        /// <summary>
        /// Voredge constructor takes the two end points of an edge and the index of its nearest point.
        /// </summary>
        public Voredge(Point pa, Point pb, int np)
        {
            // The end points are copied, so later changes to pa or pb do not alter the edge.
            p[0] = new Point(pa);
            p[1] = new Point(pb);
            nearpt = np;
        }
    }
}
