/*
 * Groups textbook optics relations around shared fields for angles, refractive indices, slit and
 * grating geometry, wavelength and aperture. Each law or Find method reads fields set earlier
 * through the properties and stores one result, which is then read through the matching property.
 * Angles are in radians, as Math.Sin, Asin and Atan use them. n1 and m start at 1, and every other
 * field starts at 0, so a missing input often yields a division by zero or NaN.
 */
using System;

namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Project 物理演習 11
	/// </summary>
	public class Optics
	{
		#region メンバ定数

		private double theta1;	//	入射角
		private double theta2;	//	反射角
		private double theta3;	//	屈折角
		private double n1 = 1;	//	入射側屈折率
		private double n2;		//	屈折側屈折率
		private double thetac;	//	臨界角
		private double thetap;	//	ブルースター角
		private double theta;	//	スリットから干渉縞までの角度
		private double d;		//	格子点の間隔（スリットの間隔）
		private int m = 1;		//	次数
		private double y;		//	スクリーンの干渉縞の間隔
		private double L;		//	格子とスクリーンの距離
		private double lambda;	//	波長
		private double thetamin;	//	分解能
		private double D;		//	口径

		#endregion
		
		public Optics()
		{
		}

		#region プロパティ

		public double AngleOfIncidence
		{
			set{ theta1 = value; }
			get{ return theta1; }
		}

		public double AngleOfReflection
		{
			set{ theta2 = value; }
			get{ return theta2; }
		}

		public double AngleOfRefraction
		{
			set{ theta3 = value; }
			get{ return theta3; }
		}
		#endregion

		#region 基本的関数 反射則、屈折則

		/// <summary>
		/// 反射の法則
		/// </summary>
		public void Reflection()
		{
			theta2 = theta1;
		}

		/// <summary>
		/// 屈折の法則
		/// </summary>
		public void RefractionOfSnellLaw()
		{
			// n1 sin θ1 = n2 sin θ3; n1 = 1, n2 = 1.5 and θ1 = 0.5 give θ3 ≈ 0.325. If n1/n2·sin
			// θ1 exceeds 1, Asin returns NaN.
			theta3 = Math.Asin(n1/n2 * Math.Sin(theta1));
		}
		#endregion

		#region 屈折率

		public double IndexOfRefractionForMedium1
		{
			set{ n1 = value; }
			get{ return n1; }
		}
		public double IndexOfRefractionForMedium2
		{
			set{ n2 = value; }
			get{ return n2; }
		}

		public void FindIndexOfRefractionForMedium2()
		{
			// Inverts Snell's law from θ1 and θ3; θ3 = 0 divides by zero.
			n2 = n1 * Math.Sin(theta1) / Math.Sin(theta3);
		}
		#endregion

		#region 全反射

		public void TotalInternalReflection()
		{
			// θc = arcsin(n2/n1) is real only when n1 ≥ n2: n1 = 1.5, n2 = 1 gives ≈ 0.730, while
			// the default n1 = 1 with n2 > 1 gives NaN.
			thetac = Math.Asin(n2 / n1);
		}
		public double CriticalAngle	// 臨界角 thetac はプロパティに
		{
			get{ return thetac; }
			set{ thetac = value; }
		}
		#endregion

		#region 偏光（ブルースターの法則）

		public void PolarizationOfBrewsterLaw()
		{
			// tan θp = n2/n1; n1 = 1 and n2 = 1.5 give θp ≈ 0.983.
			thetap = Math.Atan(n2 / n1);
		}
		public double BrewsterAngle
		{
			get{ return thetap; }
			set{ thetap = value; }
		}
		
		#endregion
	
		#region 干渉と回折	＜ヤングの実験＞	スリット

		public double AngleOfLine
		{
			get{ return theta; }
			set{ theta = value; }
		}

		public double DistanceOfFringe
		{
			get{ return y; }
			set{ y = value; }
		}

		public double DistanceToScreen
		{
			get{ return L; }
			set{ L = value; }
		}

		public double DistanceOfSlitSeperation
		{
			get{ return d; }
			set{ d = value; }
		}

		public int OrderNumber
		{
			get{ return m; }
			set{ m = value; }
		}

		public double WaveLength
		{
			get{ return lambda; }
			set{ lambda = value; }
		}

		public void FindWaveLengthInYoungExperiment()
		{
			// λ = y·d/(L·m); y = 0.01, d = 1e-4, L = 1 and m = 1 give λ = 1e-6, and m = 0 divides
			// by zero.
			lambda = y*d / L / m;
		}

		public void FindFringeInYoungExperiment()
		{
			// Fringe position is L times the angle arcsin(mλ/d); mλ > d gives NaN.
			y = L * Math.Asin(m*lambda/d);
		}

		public void FindAngleInGratingDiffraction()
		{
			theta = Math.Asin(m*lambda/d);
		}
		#endregion

		#region 各媒質中での速さと波長

		public double WaveLengthInMedium
		{
			// Both medium values divide by n1, the incident-side index, not by n2.
			get{ return lambda / n1; }
		}

		public double SpeedOfLightInMedium
		{
			get{ return Constant.SpeedOfLightInVacuum / n1; }
		}
		#endregion

		#region 分解能	＜回折＞ 円形開口

		public void ResolutionOfCircularAperture()
		{
			// θmin = 1.22λ/D in radians, with λ and D in the same length unit.
			thetamin = 1.22 * lambda / D;
		}
		public double MinimumAngleOfResolution
		{
			get{ return thetamin; }
			set{ thetamin = value; }
		}

		public double DiameterOfAperture
		{
			get{ return D; }
			set{ D = value; }
		}

		#endregion
	}
}
