using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter44
{
	/// <summary>
	/// Compute binding energy of Zn-64.
	/// </summary>
	public class Example03
	{
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example03()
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
        /// Perforem te computation.
        /// </summary>
        public void Compute()
        {
            Nucleus N = new Nucleus();
            // All three counts are set by hand. MassNumber 64 equals 30 + 34.
            N.AtomicNumber = 30;
            N.NeutronNumber = 34;
            N.MassNumber = 64;
            result += System.Convert.ToString(N.BindingEnergyMeV);
        }
	}
}
