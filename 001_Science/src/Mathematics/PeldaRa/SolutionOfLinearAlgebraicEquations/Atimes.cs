/*
 * Multiplies the sparse matrix held in sa and ija by x, writing the product to r; when itrnsp is
 * true, the transposed product from Sprstx is used in place of Sprsax.
 */
namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
    class Atimes
    {
        public Atimes()
        {

        }
        public void atimes(ulong n, double[] sa, ulong[] ija, double[] x, double[] r, bool itrnsp)
        {
            //  Returns the product of a sparse matrix and a vector.
            Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Sprsax sx = new Sprsax();
            Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations.Sprstx stx = new Sprstx();
            if (itrnsp) stx.sprstx(sa, ija, x, r, n);
            else sx.sprsax(sa, ija, x, r, n);
        }
    }
}
