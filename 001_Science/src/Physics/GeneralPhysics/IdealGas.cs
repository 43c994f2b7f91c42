/*
 * Stores the pressure, volume, amount and temperature of an ideal gas and solves pV = nRT for
 * whichever one is missing, with R taken from Constant.UniversalGasConstant. Each Find method
 * overwrites its own quantity from the other three, so those must be set first.
 */
namespace Science.Physics.GeneralPhysics
{
    public class IdealGas
    {
        double p, V, n, T;
        /// <summary>
        /// Defaults to 5/3; it is only stored and returned, and the Find methods do not use it.
        /// </summary>
        double gamma = 5.0 / 3.0;
        double R = Constant.UniversalGasConstant;
        public IdealGas()
        {
        }

        public double Pressure
        {
            get
            {
                return p;
            }
            set
            {
                p = value;
            }
        }
        public void FindPressure()
        {
            // Doubling T with n and V fixed doubles p; V = 0 gives infinity or NaN rather than an
            // exception.
            p = n * R * T / V;
        }
        public double Volume
        {
            get
            {
                return V;
            }
            set
            {
                V = value;
            }
        }
        public void FindVolume()
        {
            V = n * R * T / p;
        }
        public double Mole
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
        public void FindMole()
        {
            n = p * V / R / T;
        }
        public double Temperature
        {
            get
            {
                return T;
            }
            set
            {
                T = value;
            }
        }
        public void FindTemperature()
        {
            // Gives T = pV/(nR); n = 0 yields infinity or NaN instead of an exception.
            T = p * V / n / R;
        }
        public double RatioOfSpecificHeats
        {
            get { return gamma; }
            set { gamma = value; }
        }
    }
}
