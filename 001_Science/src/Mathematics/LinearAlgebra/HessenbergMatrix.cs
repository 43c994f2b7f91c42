/*
 * Declares an internal class whose only member is an empty constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
	internal class HessenbergMatrix
	{
		public HessenbergMatrix()
		{
		}
	}
}
