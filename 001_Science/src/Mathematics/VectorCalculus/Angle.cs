/*
 * Returns the angle between two vectors in radians, 0 to π, as the arccosine of a*b divided by
 * both lengths.
 */
using System;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// 二つのベクトルが成す角のクラス
	/// </summary>
	public class Angle
	{
		public double BetweenTwoVectors(Vector a, Vector b)
		{
			double theta = Math.Acos( a*b / a.Length / b.Length );
			return theta;
		}

		public Angle()
		{
		}
	}
}
