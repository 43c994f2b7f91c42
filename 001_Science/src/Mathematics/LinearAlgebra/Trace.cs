/*
 * An empty internal class whose parameterless constructor has no body.
 */
namespace Science.Mathematics.LinearAlgebra
{
    class Trace
    {
        public Trace()
        {
        }
    }
}
