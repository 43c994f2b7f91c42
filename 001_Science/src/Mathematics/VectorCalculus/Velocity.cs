namespace Science.Mathematics.VectorCalculus
{
    /// <summary>
    /// This class is used to find velocity along a path.
    /// </summary>
    public class Velocity : Vector
    {
        private Function.ToLastType<double, double[]> c;
        private double at;
        /// <summary>
        /// Component index read by ff; Compute sets it before each differentiation.
        /// </summary>
        private int i = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="path">A path.</param>
        /// <param name="time">The moment.</param>
        public Velocity(Path path, double time) : base(path.Map(time).Length)
        {
            // The base call evaluates the map once at time to size the vector. The map must return
            // that same length at every t, since Compute writes that many entries.
            c = path.Map;
            at = time;
        }

        /// <summary>
        /// This property sets the point at which it is required to find velocity.
        /// </summary>
        public double At
        {
            set
            {
                at = value;
            }
        }

        /// <summary>
        /// This method computes the velocity at the point set.
        /// </summary>
        public void Compute()
        {
            int length = c(at).Length;

            Function.ToLastType<double, double> f;
            Differentiation differentiate;

            for (int k = 0; k < length; k++)
            {
                i = k;

                // Each component is differentiated separately, so the map is called many times per
                // component.
                f = new Function.ToLastType<double, double>(ff);
                differentiate = new Differentiation(f, at);
                differentiate.Compute();

                this[k] = differentiate.Result;
            }
        }

        private double ff(double t)
        {
            return c(t)[i];
        }

        /// <summary>
        /// This property gives speed, i.e. norm of the velocity vector, of the particle moving along a path.
        /// </summary>
        public double Speed
        {
            get
            {
                // Meaningful only after Compute; before that the components hold the initial
                // values of the vector.
                return Norm;
            }
        }
    }
}
