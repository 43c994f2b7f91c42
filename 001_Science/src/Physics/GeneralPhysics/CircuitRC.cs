using System;

namespace Science.Physics.GeneralPhysics
{
    /// <summary>
    /// This class is used for creating a RC Circuit.
    /// </summary>
    public class CircuitRC
    {
        private Resistance r;
        private Capacitance c;
        private ElectricPotentialDifference e;
        private ElectricCharge q;
        /// <summary>
        /// Only the charge constructor clears this flag; the potential-difference constructor and
        /// the parameterless one keep charging mode.
        /// </summary>
        private bool charging = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CircuitRC()
        {
        }

        /// <summary>
        /// Constructor for charging.
        /// </summary>
        /// <param name="R">Resistance of resistor being used in circuit.</param>
        /// <param name="C">Capacitance of capacitor being used in circuit.</param>
        /// <param name="E">Constant potential difference across capacitor.</param>
        public CircuitRC(Resistance R, Capacitance C, ElectricPotentialDifference E)
        {
            r = R;
            c = C;
            e = E;
        }

        /// <summary>
        /// Constructor for discharging.
        /// </summary>
        /// <param name="R">Resistance of resistor being used in circuit.</param>
        /// <param name="C">Capacitance of capacitor being used in circuit.</param>
        /// <param name="Q">Maximum charge accumulated in the capacitor.</param>
        public CircuitRC(Resistance R, Capacitance C, ElectricCharge Q)
        {
            r = R;
            c = C;
            q = Q;

            charging = false;
        }

        /// <summary>
        /// This method calculates charge accumulated in the capacitor of the circuit during charging and discharging.
        /// </summary>
        /// <param name="t">Time elapsed.</param>
        /// <returns></returns>
        public double Charge(Time t)
        {
            // Charging: q = C E (1 - e^(-t/RC)), so at t = RC the capacitor holds about 63% of C
            // E. Discharging: q = Q e^(-t/RC).
            if (charging) return c.F * e.V * (1.0 - Math.Exp(-t.s / TimeConstant));
            else return q.C * Math.Exp(-t.s / TimeConstant);
        }

        /// <summary>
        /// This method calculates curret in the circuit during charging and discharging.
        /// </summary>
        /// <param name="t">Time elapsed.</param>
        /// <returns></returns>
        public double Current(Time t)
        {
            // Positive while charging and negative while discharging; at t = 0 it is E/R or
            // -Q/(RC).
            if (charging) return e.V / r.Ohm * Math.Exp(-t.s / TimeConstant);
            else return -q.C / r.Ohm / c.F * Math.Exp(-t.s / TimeConstant);
        }

        /// <summary>
        /// This method gives time constant of the circuit, i.e. RC.
        /// </summary>
        public double TimeConstant
        {
            get
            {
                // In seconds when R is in ohms and C in farads. A zero product makes
                // -t/TimeConstant infinite, or NaN at t = 0.
                return r.Ohm * c.F;
            }
        }
    }
}
