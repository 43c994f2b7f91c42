namespace Science.Mathematics.SpecialFunction
{
	/// <summary>
	/// Summary description for Delta.
	/// </summary>
	public class Delta
	{
		/// <summary>
		/// This class has no members.
		/// </summary>
		public Delta()
		{
		}
	}
}
