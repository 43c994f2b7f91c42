namespace Science.Mathematics.PeldaRa.ModelingOfData
{
    class Fleg
    {
        public Fleg()
        {

        }

        /// <summary>
        /// pl must hold at least nl entries and nl must be at least 1, because pl[0] is always
        /// written.
        /// </summary>
        public void fleg(double x, double[] pl, int nl)
        {
            //  Fills a vector pl[0..nl-1] with the value of Legendre polynomials of degree 0 through nl-1 evaluated at
            // x.
            pl[0] = 1.0F;
            if (nl > 1) pl[1] = x;
            if (nl > 1)
            {
                int j;
                double twox = 2.0F * x, f2 = x;
                double d = 1.0F;
                for (j = 2; j < nl; j++)
                {
                    double f1 = d++;
                    f2 += twox;
                    // This is Bonnet's recursion j P_j = (2j-1) x P_{j-1} - (j-1) P_{j-2}; when j
                    // = 2, d goes to 2, f1 = 1 and f2 = 3x.
                    pl[j] = (f2 * pl[j - 1] - f1 * pl[j - 2]) / d;
                } // End loop to generate Legendre polynomials.
            }
        }


    }
}
