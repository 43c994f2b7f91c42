namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for RowReducedEchlonForm.
	/// </summary>
	internal class ReducedRowEchelonForm
	{
		/// <summary>
		/// Holds no fields or methods; constructing it has no effect.
		/// </summary>
		public ReducedRowEchelonForm()
		{
		}
	}
}
