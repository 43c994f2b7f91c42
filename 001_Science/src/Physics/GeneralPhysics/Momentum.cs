namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// 運動量のクラスです。
	/// </summary>
	public class Momentum : Vector
	{
		private void SetDim()
		{
			DimensionMass = 1;
			DimensionLength = 1;
			DimensionTime = -1;
		}

		public Momentum()
		{
			SetDim();
		}

		/// <summary>
		/// 質量と速度から運動量を定義します。
		/// </summary>
		/// <param name="m"> 質量 </param>
		/// <param name="v"> 速度 </param>
		public Momentum(Mass m, Velocity v)
		{
			SetDim();
			// A velocity component marked as a variable marks the same momentum component as a
			// variable.
			if(v.XVariableQ) XVariableQ = true;
			if(v.YVariableQ) YVariableQ = true;
			if(v.ZVariableQ) ZVariableQ = true;
			X = m.kg * v.X;
			Y = m.kg * v.Y;
			Z = m.kg * v.Z;
		}

		/// <summary>
		/// 運動量の大きさを kgm/s で取得するプロパティです。
		/// </summary>
		public double kgmPERs
		{
			get{ return Norm; }
		}

		public override string ToString()
		{
			return base.ToString() + "(kgm/s)";
		}
	}
}
