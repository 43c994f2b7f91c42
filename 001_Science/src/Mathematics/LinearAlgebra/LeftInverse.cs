    
/*
 * Declares an internal class LeftInverse whose only member is an empty constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
    class LeftInverse
    {
        public LeftInverse() {}
    }    
}
