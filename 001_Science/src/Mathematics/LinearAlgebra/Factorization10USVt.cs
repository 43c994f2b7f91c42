/*
 * An internal class holding nothing, with a constructor that has no body.
 */
namespace Science.Mathematics.LinearAlgebra
{
    class Factorization10USVt
    {
        public Factorization10USVt()
        {
        }
    }
}
