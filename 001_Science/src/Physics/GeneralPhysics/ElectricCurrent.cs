/*
 * A scalar whose magnitude, read or written through A, can be set directly or from a potential
 * difference and a resistance as V.V divided by R.Ohm, so 12 over 4 gives 3. FromJunction and
 * ToJunction only store two integers for the caller; nothing here reads them.
 */
namespace Science.Physics.GeneralPhysics
{
    public class ElectricCurrent : Scalar
    {
        public ElectricCurrent()
        {
        }

        public ElectricCurrent(Resistance R, ElectricPotentialDifference V)
        {
            Magnitude = V.V / R.Ohm;
        }

        public double A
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

        private int from, to;

        public int FromJunction
        {
            get
            {
                return from;
            }
            set
            {
                from = value;
            }
        }

        public int ToJunction
        {
            get
            {
                return to;
            }
            set
            {
                to = value;
            }
        }

        public override string ToString()
        {
            return base.ToString() + "(A)";
        }
    }
}
