using static Science.Mathematics.Function;
using Science.Mathematics.Calculus;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// "ElectricPotentialDifference" class - represents electric potential difference defined in physics.
	/// </summary>
	public class ElectricPotentialDifference : Scalar
	{
		// Do not translate the following lines into some other languages.
		// These lines have to be in English only.
        private Scalar.FunctionOfTime ft;
        private ElectricCurrent ii;

		/// <summary>
		/// Volt dimensions are mass 1, length 2, time -2, charge -1. Every constructor must call
		/// this.
		/// </summary>
		private void SetDim()
        {// ML^2 T^(-2) Q^(-1)
            DimensionMass = 1;
            DimensionLength = 2;
            DimensionTime = -2;
            DimensionCharge = -1;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="ElectricPotentialDifference"/> class.
		/// </summary>
        public ElectricPotentialDifference()
        {
            SetDim();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricPotentialDifference"/> class.
        /// </summary>
        /// <param name="Q">The electric charge.</param>
        /// <param name="C">The capacitance of this capacitor.</param>
        public ElectricPotentialDifference(ElectricCharge Q, Capacitance C)
        {// V = Q/C
            SetDim();
            // V = Q/C. Example: 2 C on a 0.5 F capacitor gives 4 V.
            V = Q.C / C.F;
        }

        /// <summary>
        /// Gets or sets the represented electric potential difference.
        /// </summary>
        /// <value>The electric potential difference.</value>
        public double V
        {
            get
            {
                return Magnitude;
            }
            set
            {
                Magnitude = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricPotentialDifference"/> class.
        /// V = IR.
        /// </summary>
        /// <param name="R">The resistance of a resistor.</param>
        /// <param name="I">The electric current.</param>
        public ElectricPotentialDifference(Resistance R, ElectricCurrent I)
        {  // V = I R.
            SetDim();
            // V = IR. Example: 10 ohm times 0.2 A gives 2 V.
            Magnitude = R.Ohm * I.A;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricPotentialDifference"/> class.
        /// </summary>
        /// <param name="Phi">The magnetic flux.</param>
        /// <param name="t">The time variable.</param>
        public ElectricPotentialDifference(MagneticFlux Phi, Time t)
        {// V = - d(Phi)/dt
            SetDim();
            // The flux function is stored in a field so ff can reach it when Derivative calls
            // back.
            ft = Phi.ScalarFunctionOfTime;
            DoubleToDouble dd = new DoubleToDouble(ff);
            Derivative d = new Derivative(dd, t.s);
            d.Compute();
            // The sign follows the induced EMF, V = -dPhi/dt.
            Magnitude = - d.Result;
        }

        /// <summary>
        /// Adapts the Time-based flux function to the double-to-double form that Derivative needs.
        /// </summary>
        private double ff(double t)
        {
            Time tt = new Time();
            tt.s = t;
            return ft(tt).Magnitude;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricPotentialDifference"/> class.
        /// </summary>
        /// <param name="L">The inductance of an inductor.</param>
        /// <param name="I">The electric current.</param>
        /// <param name="t">The time variable.</param>
        public ElectricPotentialDifference(Inductance L, ElectricCurrent I, Time t)
        {// V = - L (dI/dt)
            SetDim();
            // Stored in a field because dIdt has to reach it. dIdt calls Set, which changes the
            // state of I.
            ii = I;
            double a = t.s;
            DoubleToDouble d = new DoubleToDouble(dIdt);
            Derivative von = new Derivative(d);
            von.At = a;
            von.Compute();
            // V = -L dI/dt. Example: 2 H with current rising at 3 A/s gives -6 V.
            Magnitude = -L.H * von.Result;
        }

        /// <summary>
        /// Each call moves the shared current to time t before reading its value.
        /// </summary>
        private double dIdt(double t)
        {
            Time tt = new Time();
            tt.s = t;
            ii.Set(tt);
            return ii.A;
        }

		/// <summary>
		/// Gives string representing its unit.
		/// </summary>
		/// <returns>A string.</returns>
        public override string ToString()
        {
            return base.ToString() + "(V)";
        }
	}
} // End of namespace Science.Physics.GeneralPhysics
