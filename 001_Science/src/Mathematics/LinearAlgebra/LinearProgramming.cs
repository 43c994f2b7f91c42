namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	///		LinearProgramming Class Summary
	/// </summary>
	class LinearProgramming
	{
		/// <summary>
		/// This class has no members yet.
		/// </summary>
		public LinearProgramming()
		{
		}
	}
}
