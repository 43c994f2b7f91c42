using System;

namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// This is a class for molecule.
    /// </summary>
    public class Molecule
    {
        private double f;
        private double I;
        private int n;
        private int J;

        /// <summary>
        /// Constructor
        /// </summary>
        public Molecule()
        {
        }

        /// <summary>
        /// Sets and gives frequency of the molecule.
        /// </summary>
        public double Frequency
        {
            get
            {
                return f;
            }

            set
            {
                f = value;
            }
        }

        /// <summary>
        /// Sets and gives moment of inertia of the molecule.
        /// </summary>
        public double MomentOfInertia
        {
            get
            {
                return I;
            }

            set
            {
                I = value;
            }
        }

        /// <summary>
        /// Sets and gives vibrational quantum number of the molecule.
        /// </summary>
        public int VibrationalQuantumNumber
        {
            get
            {
                return n;
            }

            set
            {
                n = value;
            }
        }

        /// <summary>
        /// Sets and gives rotational quantum number of the molecule.
        /// </summary>
        public int RotationalQuantumNumber
        {
            get
            {
                return J;
            }

            set
            {
                J = value;
            }
        }

        /// <summary>
        /// Gives vibrational energy of the molecule.
        /// </summary>
        public double VibrationalEnergy
        {
            get
            {
                // E = (n + 1/2) h f; n = 0 still gives the zero-point energy h f / 2. With f in Hz
                // the result is in joules.
                return ((double)n + 0.5) * Constant.PlankConstant * f;
            }
        }

        /// <summary>
        /// Gives rotational energy of the molecule.
        /// </summary>
        public double RotationalEnergy
        {
            get
            {
                // E = h^2 J(J+1) / (8 pi^2 I); the three divisions by 2 and two by pi make the 8
                // pi^2. With I = 0 the result is infinity, or NaN when J = 0.
                return Constant.PlankConstant * Constant.PlankConstant / 2.0 / Math.PI / 2.0 / Math.PI / 2.0 / I * (double)J * ((double)J + 1.0);
            }
        }

        /// <summary>
        /// Gives total energy of the molecule.
        /// </summary>
        public double TotalEnergy
        {
            get
            {
                // A plain sum of the two terms, with no coupling between vibration and rotation.
                return VibrationalEnergy + RotationalEnergy;
            }
        }
    }
}
