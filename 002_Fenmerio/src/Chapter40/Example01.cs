using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter40
{
	/// <summary>
	/// Compute wavelength at peak blackbody intensity for three temperatures.
	/// </summary>
	public class Example01
	{
        /// <summary>
        /// variable to stor result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example01()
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
            // One Temperature object is reused. Each call reads T.K as it stands, and the tags A,
            // B and C mark 308, 2000 and 5800 K in that order.
            Temperature T = new Temperature();
            T.K = 308;
            double wl = QuantumPhysics.WaveLengthInWienLaw(T);
            // Each line ends with "\r\n", and a repeated Compute appends all three lines again.
            result += System.Convert.ToString(wl) + "   (A)\r\n";
            T.K = 2000;
            wl = QuantumPhysics.WaveLengthInWienLaw(T);
            result += System.Convert.ToString(wl) + "   (B)\r\n";
            T.K = 5800;
            wl = QuantumPhysics.WaveLengthInWienLaw(T);
            result += System.Convert.ToString(wl) + "   (C)\r\n";
        }
	}
}
