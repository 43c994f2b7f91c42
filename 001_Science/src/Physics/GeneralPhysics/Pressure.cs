using static Science.Mathematics.Function;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// 圧力のクラスです。
	/// </summary>
	public class Pressure : Scalar
	{
		DoubleToDouble f;
		/// <summary>
		/// Stored in Pa. It is separate from the atm property, which scales by 1.013e5.
		/// </summary>
		double atmosphere = 101300;

		public Pressure()
		{
		}
		/// <summary>
		/// 力の法線ベクトル成分を面積ベクトルで割ることで圧力を定義します。
		/// </summary>
		/// <param name="F"> 力 </param>
		/// <param name="A"> 面積ベクトル </param>
		public Pressure(Force F, AreaVector A)
		{
			// The minus sign makes the pressure positive when the force points against the area
			// vector. The magnitude is F·A/|A|², so it gives a force per unit area.
			Scalar FA = F*A;
			Scalar AA = A*A;
			this.Magnitude = - FA.Magnitude / AA.Magnitude;
		}

		#region プロパティ

		/// <summary>
		/// 圧力を Pa(N/m^2) で取得、設定するプロパティです。
		/// </summary>
		public double Pa
		{
			set{ this.Magnitude = value; }
			get{ return this.Magnitude; }
		}

		/// <summary>
		/// 圧力を hPa(100N/m^2) で取得、設定するプロパティです。
		/// </summary>
		public double hPa
		{
			set{ this.Magnitude = value * 100; }
			get{ return this.Magnitude / 100; }
		}

		/// <summary>
		/// 圧力を気圧で取得、設定するプロパティです。
		/// </summary>
		public double atm
		{
			// 1 atm is taken as 1.013e5 Pa, so 2 atm is stored as 202600.
			set{ this.Magnitude = value * 1.013 * 100000; }
			get{ return this.Magnitude / 1.013 / 100000; }
		}
		#endregion

		public double Atmosphere
		{
			set{ atmosphere = value; }
			get{ return atmosphere; }
		}

		public DoubleToDouble InTermsOfVolume
		{
			set{ f = value; }
			get{ return f; }
		}

		public override string ToString()
		{
			return base.ToString() + "(Pa)";
		}

	}
}
