/*
 * Declares an internal class that has only an empty constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
	class Wavelet
	{
		public Wavelet()
		{
		}
	}
}
