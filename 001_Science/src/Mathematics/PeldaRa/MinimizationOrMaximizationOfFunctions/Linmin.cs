namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	/// Moves p[0..n-1] to the minimum of func along the direction xi and replaces xi by the
	/// displacement, through the PeldaRa3 line method. ValueAtP is the minimum found.
	/// </summary>
	class Linmin
	{
		double fret;

		public Linmin()
		{
		}

		public double ValueAtP {
			get { return fret; }
		}

		public void linmin(double[] p, double[] xi, int n, Function.DoubleAToDouble func)
		{
			Line line = new Line(p, xi, func);
			fret = line.linmin();
		}

		private class Line : Science.Mathematics.PeldaRa3.MinimizationOrMaximizationOfFunctions.Linemethod
		{
			public Line(double[] p, double[] xi, Function.DoubleAToDouble func)
				: base(x => func(x))
			{
				this.p = p;
				this.xi = xi;
			}
		}
	}
}
