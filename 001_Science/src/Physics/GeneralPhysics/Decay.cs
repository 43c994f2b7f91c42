/*
 * Holds a decay constant and a half-life kept consistent through ln 2, and gives the daughter
 * nucleus for alpha, beta and gamma decay. Each decay helper returns a new Nucleus with shifted
 * mass, atomic and neutron numbers and does not modify its argument.
 */
using System;

using Science.Physics.GeneralPhysics;

namespace Science.Physics.GeneralPhysics
{
    public class Decay
    {
        double lambda;
        double t;
        public Decay()
        {
        }

        public double DecayConstant
        {
            get { return lambda; }
            set 
            { 
                lambda = value;
                // Setting either property recomputes the other: a half-life of 10 gives ln 2/10 ≈
                // 0.0693. A value of 0 gives an infinite partner, since double division by zero
                // does not throw.
                t = Math.Log(2) / lambda;
            }
        }
        public double HalfLife
        {
            get { return t; }
            set 
            { 
                t = value;
                lambda = Math.Log(2) / t;
            }
        }

        public static Nucleus AlphaDecay(Nucleus X)
        {
            Nucleus res = new Nucleus();
            res.MassNumber = X.MassNumber - 4;
            res.AtomicNumber = X.AtomicNumber - 2;
            res.NeutronNumber = X.NeutronNumber - 2;
            return res;
        }
        /// <summary>
        /// Beta-minus: a neutron becomes a proton, so Z rises by 1, N falls by 1 and A is
        /// unchanged.
        /// </summary>
        public static Nucleus BetaDecay(Nucleus X)
        {
            Nucleus res = new Nucleus();
            res.MassNumber = X.MassNumber;
            res.AtomicNumber = X.AtomicNumber + 1;
            res.NeutronNumber = X.NeutronNumber - 1;
            return res;
        }
        /// <summary>
        /// Gamma emission keeps all three numbers; only those three are copied into the new
        /// Nucleus.
        /// </summary>
        public static Nucleus GammaDecay(Nucleus X)
        {
            Nucleus res = new Nucleus();
            res.MassNumber = X.MassNumber;
            res.AtomicNumber = X.AtomicNumber;
            res.NeutronNumber = X.NeutronNumber;
            return res;
        }
    }
}
