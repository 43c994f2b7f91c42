/*
 * An empty internal class with only a parameterless, empty constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
    class Factorization06QR
    {
        public Factorization06QR()
        {
        }
    }
}
