/*
 * Declares an internal class whose only member is an empty constructor.
 */
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	internal class FactorizationAeqULUh
	{
		public FactorizationAeqULUh()
		{
		
		}
	}
}
