namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	///		FastFourierTransform Class Summary
	/// </summary>
	class FastFourierTransform
	{
		/// <summary>
		/// This class has no members yet.
		/// </summary>
		public FastFourierTransform()
		{
		}
	}
}
