namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// This class is for protons.
    /// </summary>
    public class Proton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Proton()
        {
        }

        /// <summary>
        /// This property gives mass of a proton in kg.
        /// </summary>
        public double MassINkg
        {
            get
            {
                // The three masses are fixed literals, not derived from each other; MassINkg
                // equals Constant.ProtonMass.
                return 1.67262e-27;
            }
        }

        /// <summary>
        /// This property gives mass of a proton in u.
        /// </summary>
        public double MassINu
        {
            get
            {
                return 1.007276;
            }
        }

        /// <summary>
        /// This property gives mass of a proton in MeV/c2.
        /// </summary>
        public double MassINMeVPERcSQUARE
        {
            get
            {
                return 938.28;
            }
        }

        /// <summary>
        /// This property gives charge of a proton in Coloumb.
        /// </summary>
        public double Charge
        {
            get
            {
                // Taken from Constant, so it carries that class's rounded 1.6e-19 C value.
                return Constant.ElementaryCharge;
            }
        }
    }
}
