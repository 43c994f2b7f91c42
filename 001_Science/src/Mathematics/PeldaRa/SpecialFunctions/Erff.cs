/*
 * Returns gammp(0.5, x²) with the sign of x, so the result is odd in x.
 */
namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
    class Erff
    {
        public Erff()
        {
        }

        public double erff(double x)
        {
            Gammp gammp = new Gammp();
            return x < 0.0 ? -gammp.gammp(0.5, x * x) : gammp.gammp(0.5, x * x);
        }
    }
}
