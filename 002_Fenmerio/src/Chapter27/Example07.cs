using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter27
{
	/// <summary>
	/// An electric heater is constructed by applying a potential difference of 120 voltage to 
	/// nichrome wire that has a total resistance of 8 ohm. Find (a) the current carried by 
	/// the wire and (b) the power delivered to the heater?
	/// </summary>
	public class Example07
	{
        /// <summary>
        /// Result.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example07()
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
            ElectricPotentialDifference V = new ElectricPotentialDifference();
            V.V = 120;
            Resistance R = new Resistance();
            R.Ohm = 8;
            // With V/R the expected current is 120/8 = 15 A.
            ElectricCurrent I = new ElectricCurrent(R, V);  // (a)
            result += System.Convert.ToString(I.A) + "\r\n";
            // Built from R and I, not V. With I^2 R the expected power is 15 * 15 * 8 = 1800 W.
            ElectricPower P = new ElectricPower(R, I);      // (b)
            result += System.Convert.ToString(P.W) + "\r\n";
        }
	}
}
