namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// 潜熱のクラスです。
	/// </summary>
	public class LatentHeat : Scalar
	{
		public LatentHeat()
		{
		}

		/// <summary>
		/// 潜熱を J/kg で取得、設定するプロパティです。
		/// </summary>
		public double JPERkg
		{
			// The value is stored as a plain magnitude, read in J/kg.
			set{ this.Magnitude = value; }
			get{ return this.Magnitude; }
		}

		public override string ToString()
		{
			return base.ToString() + "(J/kg)";
		}
	}
}
