namespace Science.Mathematics.LinearAlgebra
{
	using System.Windows.Forms;
	using Science.Mathematics.LinearAlgebraBasic;

	/// <summary>
	/// Holds no state or members beyond an empty constructor.
	/// </summary>
	class FactorizationAeqMJMi
	{
		public FactorizationAeqMJMi()
		{
		}
	}
}
