namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// 磁場から受ける力のクラスです。
	/// </summary>
	public class MagneticForce : Force
	{
		public MagneticForce()
		{
		}

		/// <summary>
		/// 磁場中を運動する電荷が受ける力 F = q v × B を定義します。
		/// </summary>
		/// <param name="q"> 電荷 </param>
		/// <param name="v"> 速度 </param>
		/// <param name="B"> 磁場 </param>
		public MagneticForce(ElectricCharge q, Velocity v, MagneticField B)
		{
			// The components of q·(v × B). For example, q = 1, v along x and B along y give F
			// along +z.
			X = q.C * (v.Y * B.Z - v.Z * B.Y);
			Y = q.C * (v.Z * B.X - v.X * B.Z);
			Z = q.C * (v.X * B.Y - v.Y * B.X);
		}

		/// <summary>
		/// 磁場中の電流が受ける力を線積分で定義します。
		/// </summary>
		/// <param name="I"> 電流 </param>
		/// <param name="l"> 導線 </param>
		/// <param name="B"> 磁場 </param>
		public MagneticForce(ElectricCurrent I, Line l, MagneticField B)
		{
			// The force on the wire is I·∮(dl × B). VectorCalculus.LineIntegralCross gives
			// ∮(B × dl), so its sign is turned.
			Vector integral = VectorCalculus.LineIntegralCross(B, l);
			X = -I.A * integral.X;
			Y = -I.A * integral.Y;
			Z = -I.A * integral.Z;
		}

		/// <summary>
		/// 時刻 t における、磁場中の電流が受ける力を線積分で定義します。
		/// </summary>
		/// <param name="I"> 電流 </param>
		/// <param name="l"> 導線 </param>
		/// <param name="B"> 磁場 </param>
		/// <param name="t"> 時間 </param>
		public MagneticForce(ElectricCurrent I, Line l, MagneticField B, Time t)
		{
			Vector integral = VectorCalculus.LineIntegralCross(B, l, t);
			X = -I.A * integral.X;
			Y = -I.A * integral.Y;
			Z = -I.A * integral.Z;
		}

		public override string ToString()
		{
			return base.ToString() + "(N)";
		}
	}
}
