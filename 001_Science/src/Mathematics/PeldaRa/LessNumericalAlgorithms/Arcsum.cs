namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
    /// <summary>
    /// Adds the integer ja to the multi-word number held in iin, digits nc..nwk (1-based, the
    /// last the least significant) in radix nrad, and puts the sum in iout (which may be iin).
    /// </summary>
    class Arcsum
    {
        public Arcsum()
        {
        }

        public void arcsum(int[] iin, int[] iout, int ja, int nwk, int nrad, int nc)
        {
            int j, karry = 0, jtmp;
            for (j = nwk; j > nc; j--)
            {
                jtmp = ja;
                ja /= nrad;
                iout[j - 1] = iin[j - 1] + (jtmp - ja * nrad) + karry;
                if (iout[j - 1] >= nrad)
                {
                    iout[j - 1] -= nrad;
                    karry = 1;
                }
                else karry = 0;
            }
            iout[nc - 1] = iin[nc - 1] + ja + karry;
        }
    }
}
