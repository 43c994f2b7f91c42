namespace Science.Mathematics.VectorCalculus
{
    /// <summary>
    /// This class is used to represent a path along which a particle is moving.
    /// </summary>
    public class Path
    {
        private Function.ToLastType<double, double[]> c;

        /// <summary>
        /// Velocity copies this delegate when constructed, so assigning Map later does not affect
        /// existing Velocity objects.
        /// </summary>
        public Function.ToLastType<double, double[]> Map
        {
            get { return c; }
            set { c = value; }
        }
        /// <summary>
        /// ParameterFrom and ParameterTo both default to 0 and are not checked against each other.
        /// </summary>
        private double start;
        private double end;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="map">map is the coordinate representation of the path.</param>
        public Path(Function.ToLastType<double, double[]> map)
        {
            c = map;
        }

        /// <summary>
        /// This properties sets and gives the value at which the path begins.
        /// </summary>
        public double ParameterFrom
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }

        /// <summary>
        /// This properties sets and gives the value at which the path ends.
        /// </summary>
        public double ParameterTo
        {
            get
            {
                return end;
            }
            set
            {
                end = value;
            }
        }
    }
}
