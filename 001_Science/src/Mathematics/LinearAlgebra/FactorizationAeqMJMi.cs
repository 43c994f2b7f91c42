/*
 * Declares an internal class that has only an empty constructor.
 */
namespace Science.Mathematics.LinearAlgebra
{
	using System.Windows.Forms;

	class FactorizationAeqMJMi
	{
		public FactorizationAeqMJMi()
		{
		}
	}
}
