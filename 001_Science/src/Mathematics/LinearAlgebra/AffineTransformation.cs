/*
 * An empty internal class; its parameterless constructor holds no state.
 */
namespace Science.Mathematics.LinearAlgebra
{
    class AffineTransformation
    {
        public AffineTransformation()
        {
        }
    }
}
