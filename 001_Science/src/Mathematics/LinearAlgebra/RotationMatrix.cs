/*
 * Empty internal class with only a parameterless constructor and no stored state.
 */
namespace Science.Mathematics.LinearAlgebra
{
	internal class RotationMatrix
	{
		public RotationMatrix()
		{
		}
	}
}
