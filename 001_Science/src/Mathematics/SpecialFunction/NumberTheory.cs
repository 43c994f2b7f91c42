namespace Science.Mathematics.SpecialFunction
{
	/// <summary>
	/// 数論的特殊関数のクラス
	/// </summary>
	public class NumberTheory
	{
		/// <summary>
		/// Holds no members and only gives a place for number theory functions.
		/// </summary>
		public NumberTheory()
		{
		}
	}
}
