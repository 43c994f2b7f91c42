namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for PolarDecomposition.
	/// </summary>
	internal class PolarDecomposition
	{
		/// <summary>
		/// Declares only a constructor and has no members to call.
		/// </summary>
		public PolarDecomposition()
		{
		}
	}
}
