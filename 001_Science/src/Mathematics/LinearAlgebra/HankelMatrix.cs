namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for HankelMatrix.
	/// </summary>
	internal class HankelMatrix
	{
		/// <summary>
		/// Holds no fields or methods; constructing it has no effect.
		/// </summary>
		public HankelMatrix()
		{
		}
	}
}
