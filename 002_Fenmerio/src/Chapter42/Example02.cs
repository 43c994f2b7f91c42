/*
 * Compute reuses one Hydrogen object for two transitions, 2 to 1 and then 273 to 272. For each, it
 * appends the emitted photon's wavelength and frequency to result on a single line. It then sets
 * principal quantum number 273 and appends HydrogenRadiusNanoMeter. Result exposes the text.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter42
{
    /// <summary>
    /// Class that computes wavelength of emitted photon.
    /// </summary>
    public class Example02
    {
        /// <summary>
        /// Starts null; each Compute call appends three more lines.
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
            get { return result; }
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            Hydrogen h = new Hydrogen();
            h.TransitonFrom = 2;
            h.TransitonTo = 1;
            Photon p = h.EmitPhoton();
            result += System.Convert.ToString(p.Wavelength) + "   ";
            result += System.Convert.ToString(p.Frequency) + "\r\n";
            // Both levels are reassigned before EmitPhoton is called again on the same h.
            h.TransitonFrom = 273;
            h.TransitonTo = 272;
            Photon p1 = h.EmitPhoton();
            result += System.Convert.ToString(p1.Wavelength) + "   ";
            result += System.Convert.ToString(p1.Frequency) + "\r\n";
            h.PrincipalQuantumNumber = 273;
            result += System.Convert.ToString(h.HydrogenRadiusNanoMeter) + "\r\n";
        }
    }
}
