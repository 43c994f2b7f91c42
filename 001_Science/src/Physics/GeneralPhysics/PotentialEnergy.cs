/*
 * A scalar with dimension mass·length²/time², built either from electric quantities or from a
 * force plus a reference point. The electric constructors fix the magnitude once. The force
 * constructor stores the reference position in x and its value in Ui, and ValueAt then integrates
 * the force along a straight line from that point. At and Difference go through the base Set.
 */
using static Science.Mathematics.Function;

namespace Science.Physics.GeneralPhysics
{
    public class PotentialEnergy : Scalar
    {
        private void SetDim()
        {
            DimensionMass = 1;
            DimensionLength = 2;
            DimensionTime = -2;
        }

        private Force force;
        double[] x = new double[3];
        double Ui = 0.0;

        double[] xx = new double[3];
        double Uf;

        public PotentialEnergy()
        {
            SetDim();
        }
        public PotentialEnergy(ElectricCharge q0, ElectricPotential V)
        {
            SetDim();
            // Charge times potential, so 2 and 3 give 6.
            Magnitude = q0.C * V.V;
        }

        public PotentialEnergy(Capacitance C, ElectricPotentialDifference V)
        {
            SetDim();
            // Half of C times V squared, so C=2 and V=3 give 9.
            Magnitude = 0.5 * C.F * V.V * V.V;
        }

        public PotentialEnergy(Capacitance C, ElectricCharge Q)
        {
            SetDim();
            // Evaluates as Q²/(2C): 0.5·1.0 is divided by C.F first, then multiplied by Q twice.
            Magnitude = 0.5 * 1.0 / C.F * Q.C * Q.C;
        }

        public void At(Position r)
        {
            base.Set(r);
        }

        public double J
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
        /// The locals shadow the fields. The result is the magnitude after Set(from) minus the
        /// magnitude after Set(to), and the instance is left holding the value at to.
        /// </summary>
        public double Difference(Position from, Position to)
        {
            Set(from);
            double Uf = Magnitude;
            Set(to);
            double Ui = Magnitude;
            return Ui - Uf;
        }

        public PotentialEnergy(Force f, Position referencePosition, PotentialEnergy referenceValue)
        {
            SetDim();
            force = f;
            x[0] = referencePosition.X;
            x[1] = referencePosition.Y;
            x[2] = referencePosition.Z;
            Ui = referenceValue.Magnitude;
        }

        /// <summary>
        /// xx must be written before the Line is built, because rvst reads it for each parameter
        /// value the Work computation asks for. The returned value is Ui minus w.J along that line.
        /// </summary>
        public double ValueAt(Position r)
        {
            xx[0] = r.X;
            xx[1] = r.Y;
            xx[2] = r.Z;

            Line.Parameterization param =
                new Line.Parameterization(rvst);

            Line l = new Line();
            l.ParameterToPosition = param;
            l.ParameterStartValue = 0.0;
            l.ParameterEndValue = 1.0;
            Work w = new Work(force, l);
            Uf = -w.J + Ui;
            return Uf;
        }

        private Position rvst(double t)
        {
            double[] ans = new double[3];
            for (int i = 0; i < 3; i++)
            {
                // Linear interpolation, with t=0 at the reference point and t=1 at r.
                ans[i] = ((xx[i] - x[i]) * t + x[i]);
            }

            Position p = new Position();
            p.X = ans[0];
            p.Y = ans[1];
            p.Z = ans[2];
            return p;
        }

        public override string ToString()
        {
            return base.ToString() + "(J)";
        }
    }
}
