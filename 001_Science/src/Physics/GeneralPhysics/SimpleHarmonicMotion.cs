/*
 * Models simple harmonic motion x = A cos(ωt + φ) from stored amplitude, angular frequency, phase,
 * period, frequency, spring constant and mass. Each Find method derives one value from others
 * already set and stores only that one value. After changing T, a caller must also call the Find
 * methods for f or ω. Position, velocity, acceleration, maxima and energies read A, ω, φ, k and m
 * directly; T and f are read only by the Find methods.
 */
using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Project 物理演習 01
	/// </summary>
	public class SimpleHarmonicMotion
	{
		#region メンバ定数

		private double A;			//	振幅
		private double omega;			//	角振動数
		private double phi;			//	位相定数
		private double T;			//	周期
		private double f;			//	振動数
		private double k;			//	バネ定数
		private double m;			//	質量

		#endregion

		public SimpleHarmonicMotion()
		{
		}

		#region プロパティ

		public double Amplitude
		{
			get{ return A; }
			set{ A=value; }
		}

		public double AngularFrequency
		{
			get{ return omega; }
			set{ omega=value; }
		}

		public double PhaseConstant
		{
			get{ return phi; }
			set{ phi=value; }
		}

		public double Period
		{
			get{ return T; }
			set{ T=value; }
		}

		public double Frequency
		{
			get{ return f; }
			set{ f=value; }
		}

		#endregion

		#region 周期、振動数、角振動数

		public void FindFrequencyFromPeriod()
		{
			// T = 0 gives infinity rather than an exception, as do the other divisions in this
			// region.
			f = 1/T;
		}
		public void FindFrequencyFromAngularFrequency()
		{
			// f = ω/2π, so ω = 2π gives f = 1.
			f = omega / 2 / Math.PI;
		}
		public void FindPeriodFromFrequency()
		{
			T = 1 / f;
		}
		public void FindPeriodFromAngularFrequency()
		{
			T = 2*Math.PI / omega;
		}
		public void FindAngularFrequencyFromPeriod()
		{
			omega = 2*Math.PI / T;
		}
		public void FindAngularFrequencyFromFrequency()
		{
			omega = f * 2 * Math.PI;
		}
		public void FindAngularFrequencyOfMassSpringSystem()
		{
			// ω = √(k/m); k = 4 and m = 1 give ω = 2. k and m are set only through
			// SpringForceConstant and Mass.
			omega = Math.Sqrt(k / m);
		}
		public void FindSpringForceConstant()
		{
			// Inverse of the previous relation, using the current ω and m.
			k = omega * omega * m;
		}

		#endregion

		#region 基本的関数 変位、速度、加速度、運動量、等

		/// <summary>
		/// 変位
		/// </summary>
		/// <param name="t"> 時間 </param>
		/// <returns> 変位（座標） x </returns>
		public double Position(Time t)
		{
            return A * Math.Cos(omega * t.s + phi);
		}

		/// <summary>
		/// 速度
		/// </summary>
		/// <param name="t"> 時間 </param>
		/// <returns> 速度（ベクトル） v </returns>
		public double Velocity(Time t)
		{
			// Velocity and Acceleration are the first and second time derivatives of Position,
			// hence the −Aω and −Aω² factors.
			return -A * omega * Math.Sin(omega * t.s + phi);
		}

		/// <summary>
		/// 加速度
		/// </summary>
		/// <param name="t"> 時間 </param>
		/// <returns> 加速度 a </returns>
		public double Acceleration(Time t)
		{
			return -A * omega * omega * Math.Cos(omega * t.s + phi);
		}

		/// <summary>
		/// 速度の最大値
		/// </summary>
		public double VelocityMaximum
		{
			// Peak speed Aω is reached where the sine is ±1.
			get{ return A * omega; }
		}

		/// <summary>
		/// 加速度の最大値
		/// </summary>
		public double AccelerationMaximum
		{
			get{ return A * omega * omega; }
		}

		#endregion

		#region バネ定数と質量

		public double SpringForceConstant
		{
			set{ k = value; }
			get{ return k; }
		}

		public double Mass
		{
			set{ m = value; }
			get{ return m; }
		}

		#endregion

		#region エネルギー

		public double TotalEnergy
		{
			// ½kA² equals KineticEnergy(t) + PotentialEnergy(t) at every t only when k = mω², for
			// example after FindSpringForceConstant.
			get{ return 0.5*k*A*A; }
		}

		public double KineticEnergy(Time t)
		{
			return 0.5*m*Velocity(t)*Velocity(t);
		}

		public double PotentialEnergy(Time t)
		{
			return 0.5*k*Position(t)*Position(t);
		}

		#endregion
	}
}
