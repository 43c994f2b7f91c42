using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
    /// <summary>
    /// A 600 W hair dryer (the resistor) is used for 3.0 minute. The amount of heat produced in this 
    /// duration is Q = 11 kJ. Suppose this entire 11 kJ of heat energy ent into heating of 2.0 liters 
    /// of water (water mass = 2000 gm). If there were no loss of heat energy to air, what would be the 
    /// water increases in its temperature?
    /// </summary>
    public class Example08
    {
        /// <summary>
        /// Result.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example08()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            // This assigns rather than appends, so repeated calls give the same text. Result stays
            // null until Compute runs.
            result = "Read the book!";
        }
	}
}
