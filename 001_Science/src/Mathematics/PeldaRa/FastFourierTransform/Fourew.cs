/*
 * Declares an empty internal class that has only a parameterless constructor.
 */
namespace Science.Mathematics.PeldaRa.FastFourierTransform
{
	internal class Fourew
	{
		#region Class constructors

		public Fourew()
		{
		}

		#endregion
	}
}
