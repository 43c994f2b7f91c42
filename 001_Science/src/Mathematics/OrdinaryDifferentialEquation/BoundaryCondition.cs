/*
 * Holds a boundary condition for an ordinary differential equation: the interval ends x1 and x2
 * plus a load and a score delegate. They can be set all at once through the constructor or one by
 * one through the properties.
 */
using static Science.Mathematics.Function;

namespace Science.Mathematics.OrdinaryDifferentialEquation
{
	/// <summary>
	/// 微分方程式の境界条件を定義するクラスです。
	/// </summary>
	public class BoundaryCondition
	{
		private double x1, x2;
		private DoubleDoubleAToDoubleA l;
		private DoubleDoubleADoubleAToDoubleA s;

		public BoundaryCondition()
		{
		}

		/// <summary>
		/// The arguments alternate as start, load, end, score, so start pairs with load and end
		/// with score.
		/// </summary>
		public BoundaryCondition(double start, DoubleDoubleAToDoubleA load, double end, DoubleDoubleADoubleAToDoubleA score)
		{
			x1 = start;
			l = load;
			x2 = end;
			s = score;
		}

		public double Start
		{
			set{ x1 = value; }
			get{ return x1; }
		}

		public double End
		{
			set{ x2 = value; }
			get{ return x2; }
		}

		public DoubleDoubleAToDoubleA Load
		{
			set{ l = value; }
			get{ return l; }
		}

		public DoubleDoubleADoubleAToDoubleA Score
		{
			set{ s = value; }
			get{ return s; }
		}
	}
}
