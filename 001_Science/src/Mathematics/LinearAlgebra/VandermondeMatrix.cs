namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for VandermondeMatrix.
	/// </summary>
	internal class VandermondeMatrix
	{
		/// <summary>
		/// Declares only a constructor and has no members to call.
		/// </summary>
		public VandermondeMatrix()
		{
		}
	}
}
