/*
 * Declares an empty Graph class holding no state, with only a parameterless constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
    class Graph
    {
        public Graph() { }
    }
}
