/*
 * Declares an internal class whose only member is an empty constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
	internal class SkewSymmetricMatrix
	{
		public SkewSymmetricMatrix()
		{
		}
	}
}
