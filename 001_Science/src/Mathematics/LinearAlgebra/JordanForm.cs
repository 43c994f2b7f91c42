namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Jordan canonical form
	/// </summary>
	internal class JordanForm
	{
		/// <summary>
		/// Declares only a constructor and has no members to call.
		/// </summary>
		public JordanForm()
		{
		}
	}
}
