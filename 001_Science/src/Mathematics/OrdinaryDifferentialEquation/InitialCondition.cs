namespace Science.Mathematics.OrdinaryDifferentialEquation
{
	/// <summary>
	/// Initial condition of an ordinary differential equation: the values Value of the unknowns at
	/// the point At. The solvers advance Value in place.
	/// </summary>
	public class InitialCondition
	{
		private double x;
		private double[] y;

		public InitialCondition()
		{
		}

		public double At
		{
			set{ x = value; }
			get{ return x; }
		}

		public double[] Value
		{
			set{ y = value; }
			get{ return y; }
		}
	}
}
