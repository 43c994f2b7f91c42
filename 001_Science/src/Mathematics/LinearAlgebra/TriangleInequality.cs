namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for TriangleInequality.
	/// </summary>
	internal class TriangleInequality
	{
		/// <summary>
		/// Holds no fields or methods; constructing it has no effect.
		/// </summary>
		public TriangleInequality()
		{
		}
	}
}
