/*
 * Declares a public class that has only an empty constructor.
 */
namespace Science.Mathematics.SpecialFunction
{
	public class Zeta
	{
		public Zeta()
		{
		}
	}
}
