namespace Science.Mathematics.VectorCalculus
{
    /// <summary>
    /// This class is used for integral in volume bounded by a parameterized surface.
    /// </summary>
    public class Volume
    {
        private Function.ToLastType<double[], double> f; //less than zero
        private double[] from;
        private double[] to;

        public Volume(double[] from, double[] to, Function.ToLastType<double[], double> lessThanZero)
        {
            // The arrays are stored as given, not copied, so later changes by the caller show
            // through From and To.
            this.from = from;
            this.to = to;
            f = lessThanZero;
        }

        /// <summary>
        /// This method tells if a point is in the volume or not.
        /// </summary>
        /// <param name="x">Variables of the function represeting the volume.</param>
        /// <returns>True if the point with variables x is in the volume.</returns>
        public bool IsInVolumeQ(double[] x)
        {
            // A point counts as inside when f(x) <= 0, so boundary points are inside. A NaN from f
            // also reads as inside, since NaN > 0 is false.
            if (f(x) > 0.0) return false;
            else return true;
        }

        /// <summary>
        /// This property gives start values of the volume.
        /// </summary>
        public double[] From
        {
            get
            {
                return from;
            }
        }

        /// <summary>
        /// This property gives end values of the volume.
        /// </summary>
        public double[] To
        {
            get
            {
                return to;
            }
        }
    }
}
