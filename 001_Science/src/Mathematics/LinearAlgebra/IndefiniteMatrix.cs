/*
 * Empty internal class with only a parameterless constructor and no state.
 */
namespace Science.Mathematics.LinearAlgebra
{
	internal class IndefiniteMatrix
	{
		public IndefiniteMatrix()
		{
		}
	}
}
