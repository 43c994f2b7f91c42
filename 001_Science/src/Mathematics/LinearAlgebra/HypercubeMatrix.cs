namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for HypercubeMatrix.
	/// </summary>
	internal class HypercubeMatrix
	{
		/// <summary>
		/// Holds no fields or methods; constructing it has no effect.
		/// </summary>
		public HypercubeMatrix()
		{
		}
	}
}
