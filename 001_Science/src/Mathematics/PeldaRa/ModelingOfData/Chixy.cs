/*
 * Declares Chixy, a class with only an empty parameterless constructor.
 */
namespace Science.Mathematics.PeldaRa.ModelingOfData
{
	class Chixy
	{
		public Chixy()
		{
		}
	}
}
