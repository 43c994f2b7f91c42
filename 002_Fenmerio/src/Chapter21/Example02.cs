using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter21
{
	/// <summary>
	/// A container holds three moles of an ideal diatomic gas at 200 Kelvin. 
	/// What is the total kinetic energy of three moles of this gas?
	/// </summary>
	public class Example02
	{
        /// <summary>
        /// Result.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example02()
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
            IdealGas G = new IdealGas();
            G.Mole = 3;
            // 1.5 n R T, with T = 200 K written as a literal. G supplies only the mole count.
            double Ktotal = 1.5 * G.Mole * Constant.UniversalGasConstant * 200; // Joule
            result += System.Convert.ToString(Ktotal);
            // 2.5 n R T adds the two rotational terms of a diatomic gas. This value is 5/3 of the
            // one above.
            double KtotalDia = 2.5 * G.Mole * Constant.UniversalGasConstant * 200; // Joule
            result += "\r\n" + System.Convert.ToString(KtotalDia);
        }
    }
}
