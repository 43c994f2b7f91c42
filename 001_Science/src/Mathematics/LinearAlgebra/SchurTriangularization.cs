namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for SchurTriangularization.
	/// </summary>
	internal class SchurTriangularization
	{
		/// <summary>
		/// Holds no fields or methods; constructing it has no effect.
		/// </summary>
		public SchurTriangularization()
		{
		}
	}
}
