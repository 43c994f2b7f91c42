/*
 * Fills p[0..np-1] with 1, x, x², and so on, so x=2 and np=4 give 1, 2, 4, 8.
 */
namespace Science.Mathematics.PeldaRa.ModelingOfData
{
    class Fpoly
    {
        public Fpoly()
        {
        }

        public void fpoly(double x, double[] p, int np)
        {
            int j;

            p[0] = 1.0;
            for (j = 1; j<np; j++)
                p[j] = p[j - 1] * x;
        }
    }
}
