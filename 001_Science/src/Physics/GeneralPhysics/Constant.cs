namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// This class store many general constants.
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Constant()
        {
        }

        /// <summary>
        /// This property gives acceleration of gravity in m/s2.
        /// </summary>
        public static double AccelerationOfGravity
        {
            get
            {
                // All members are static, so instances carry no state. This value is rounded to
                // two significant figures.
                return 9.8;
            }
        }

        /// <summary>
        /// This property gives Avogadro constant.
        /// </summary>
        public static double AvogadroConstant
        {
            get
            {
                // In 1/mol, rounded to three significant figures.
                return 6.02e23;
            }
        }

        /// <summary>
        /// This property gives gravitational constant.
        /// </summary>
        public static double GravitationalConstant
        {
            get
            {
                return 6.673e-11;
            }
        }

        /// <summary>
        /// This property gives elementary charge in Coloumb.
        /// </summary>
        public static double ElementaryCharge
        {
            get
            {
                // Rounded to two significant figures, about 0.1% below 1.602e-19, and the error
                // carries into Proton.Charge.
                return 1.6e-19;
            }
        }

        /// <summary>
        /// This property gives Coulomb constant in SI.
        /// </summary>
        public static double CoulombConstant
        {
            get
            {
                // Equals 1/(4 pi PermittivityOfFreeSpace) to the digits given, about 8.9875e9.
                return 8.9875e9;
            }
        }

        /// <summary>
        /// This property gives permittivity of free space in SI.
        /// </summary>
        public static double PermittivityOfFreeSpace
        {
            get
            {
                return 8.854187817e-12;
            }
        }

        /// <summary>
        /// This property gives permeability of free space in SI.
        /// </summary>
        public static double PermeabilityOfFreeSpace
        {
            get
            {
                // Equals 4 pi x 1e-7.
                return 1.2566370614359173e-6;
            }
        }

        /// <summary>
        /// This property gives universal gas constant in SI.
        /// </summary>
        public static double UniversalGasConstant
        {
            get
            {
                return 8.314;
            }
        }

        /// <summary>
        /// This property gives Bolzmann constant.
        /// </summary>
        public static double BolzmannConstant
        {
            get
            {
                return 1.380650324e-23;
            }
        }

        /// <summary>
        /// This property gives speed of light in vacuum.
        /// </summary>
        public static double SpeedOfLightInVacuum
        {
            get
            {
                return 2.99792458e8;
            }
        }

        /// <summary>
        /// This property gives Planck constant.
        /// </summary>
        public static double PlankConstant
        {
            get
            {
                return 6.6260687652e-34;
            }
        }

        /// <summary>
        /// This property gives mass of an electron.
        /// </summary>
        public static double ElectronMass
        {
            get
            {
                return 9.1093818872e-31;
            }
        }

        /// <summary>
        /// This property gives mass of a proton.
        /// </summary>
        public static double ProtonMass
        {
            get
            {
                return 1.67262e-27;
            }
        }

        /// <summary>
        /// This property gives mass of a neutron.
        /// </summary>
        public static double NeutronMass
        {
            get
            {
                return 1.67493e-27;
            }
        }

        /// <summary>
        /// This property gives Rydberg constant.
        /// </summary>
        public static double RydbergConstant
        {
            get
            {
                // In 1/m.
                return 10973732;
            }
        }

        /// <summary>
        /// This property gives specific heat of water.
        /// </summary>
        public static double SpecificHeatOfWater
        {
            get
            {
                // In J/(kg K).
                return 4186;
            }
        }

        /// <summary>
        /// This property gives pi.
        /// </summary>
        public static double PI
        {
            get
            {
                return System.Math.PI;
            }
        }

        /// <summary>
        /// This property gives radians per degree, pi/180.
        /// </summary>
        public static double RadianPerDegree
        {
            get
            {
                return System.Math.PI / 180.0;
            }
        }

        /// <summary>
        /// This property gives 4 pi/3, the volume of the unit sphere.
        /// </summary>
        public static double Four_Pi_Over3
        {
            get
            {
                return 4.0 * System.Math.PI / 3.0;
            }
        }

        /// <summary>
        /// This property gives Hubble constant.
        /// </summary>
        public static double HubbleConstantLightYear
        {
            get
            {
                return 0.017;
            }
        }
    }
}
