using System;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
    /** Returns the value of the beta function B(z,w) */
    public class Beta
    {
        public Beta()
        {
        }

        public double beta(double z, double w)
        {
            Gammln gam = new Gammln();
            // Uses B(z,w) = Γ(z)Γ(w)/Γ(z+w) in log form so large arguments do not overflow before
            // the exp.
            return Math.Exp(gam.gammln(z) + gam.gammln(w) - gam.gammln(z + w));
        }
    }
}
