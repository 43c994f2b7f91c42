/*
 * Represents a capacitance in farads as a Scalar, built either from charge over potential
 * difference or from a parallel-plate area and gap using the free-space permittivity. Static
 * helpers combine two capacitances, and instance methods give the stored energy and the reactance
 * at a frequency.
 */
namespace Science.Physics.GeneralPhysics
{
    public class Capacitance : Scalar
    {
        double kappa;
        public Capacitance()
        {
        }

        public Capacitance(ElectricCharge Q, ElectricPotentialDifference V)
        {
            Magnitude = Q.C / V.V;
        }
        public Capacitance(Area A, Length d)
        {
            Magnitude = Constant.PermittivityOfFreeSpace * A.mSQUARE / d.m;
        }
        public double DielectricConstant
        {
            set
            {
                kappa = value;
                // Each assignment multiplies the current magnitude by the value, so the
                // constructor must set the magnitude first; setting 2 twice quadruples it.
                Magnitude *= kappa;
            }
        }
        public double F
        {
            get { return Magnitude; }
            set { Magnitude = value; }
        }
        public static Capacitance Parallel(Capacitance C1, Capacitance C2)
        {
            Capacitance res = new Capacitance();
            res.F = C1.F + C2.F;
            return res;
        }
        public static Capacitance Series(Capacitance C1, Capacitance C2)
        {
            Capacitance res = new Capacitance();
            // Series combination C1·C2/(C1+C2): 2 F and 3 F give 6/5 = 1.2 F.
            res.F = C1.F * C2.F / (C1.F + C2.F);
            return res;
        }
        public double Energy(ElectricPotentialDifference V)
        {
            return 0.5 * F * V.V * V.V;
        }

        public double Reactance(Frequency f)
        {
            // Computes 1/(2πfC); with f = 50 Hz and C = 1e-3 F this is about 3.18 ohms.
            return 1.0 / (2.0 * System.Math.PI) / f.Hz / F;
        }

        public override string ToString()
        {
            return base.ToString() + "(F)";
        }
    }
}
