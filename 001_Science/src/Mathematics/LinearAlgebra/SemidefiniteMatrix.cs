/*
 * Empty internal class holding no state, with only a parameterless constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
	internal class SemidefiniteMatrix
	{
		public SemidefiniteMatrix()
		{
		}
	}
}
