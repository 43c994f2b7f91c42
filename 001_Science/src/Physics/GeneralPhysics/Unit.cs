namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// Static conversions that read Magnitude and return a plain double. The argument is never
    /// modified.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// constructor
        /// </summary>
        public Unit()
        {
        }
        /// <summary>
        /// unit conversion to cgs
        /// </summary>
        public static double mksTOcgs(Length l)
        {
            return l.Magnitude * 100.0;
        }
        /// <summary>
        /// unit conversion to mks
        /// </summary>
        public static double cgsTOmks(Length l)
        {
            return l.Magnitude / 100.0;
        }
        /// <summary>
        /// unit conversion to cgs
        /// </summary>
        public static double mksTOcgs(Mass m)
        {
            return m.Magnitude * 1000.0;
        }
        /// <summary>
        /// unit conversion to mks
        /// </summary>
        public static double cgsTOmks(Mass m)
        {
            return m.Magnitude / 1000.0;
        }
        /// <summary>
        /// unit conversion to cgs
        /// </summary>
        public static double mksTOcgs(Volume v)
        {
            // 1 m^3 = (100 cm)^3 = 1e6 cm^3.
            return v.Magnitude * 1.0e6;
        }
        /// <summary>
        /// unit conversion to mks
        /// </summary>
        public static double cgsTOmks(Volume v)
        {
            return v.Magnitude / 1.0e6;
        }
        /// <summary>
        /// unit conversion to cgs
        /// </summary>
        public static double mksTOcgs(Density rho)
        {
            // The factor goes the opposite way to mass: 1 kg/m^3 = 1000 g / 1e6 cm^3 = 0.001
            // g/cm^3.
            return rho.Magnitude / 1000.0;
        }
        /// <summary>
        /// unit conversion to mks
        /// </summary>
        public static double cgsTOmks(Density rho)
        {
            return rho.Magnitude * 1000.0;
        }
        /// <summary>
        /// unit conversion from mile to m
        /// </summary>
        public static double mileTOm(Length l)
        {
            // Uses 1609 m per mile, rounded to the metre, and results carry that rounding.
            return l.Magnitude * 1609;
        }
        /// <summary>
        /// unit conversion from m to mile
        /// </summary>
        public static double mTOmile(Length l)
        {
            return l.Magnitude / 1609;
        }
        /// <summary>
        /// unit conversion from hour to second
        /// </summary>
        public static double hourTOs(Time t)
        {
            // 3600 s per hour; sTOhour divides by the same figure.
            return t.Magnitude * 3600;
        }
        /// <summary>
        /// unit conversion from second to hour
        /// </summary>
        public static double sTOhour(Time t)
        {
            return t.Magnitude / 3600;
        }
    }
}
