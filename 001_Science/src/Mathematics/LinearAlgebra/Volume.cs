namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for Volume.
	/// </summary>
	internal class Volume
	{
		/// <summary>
		/// Holds no fields or methods; constructing it has no effect.
		/// </summary>
		public Volume()
		{
		}
	}
}
