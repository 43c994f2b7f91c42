/*
 * An empty internal class; constructing it sets no state at all.
 */
namespace Science.Mathematics.LinearAlgebra
{
    class Factorization12QH
    {
        public Factorization12QH()
        {
        }
    }
}
