namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// "VectorField" class - a vector field F; FindComponents(p) fills the components with F(p).
	/// </summary>
	public class VectorField : Vector
	{
		private Function.ToLastType<double[], double[]> F;
		private double[] p0;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="field">The field F.</param>
		public VectorField(Function.ToLastType<double[], double[]> field) : base(0)
		{
			F = field;
		}

		/// <summary>
		/// Sets the components to the value of the field at the point p.
		/// </summary>
		public void FindComponents(Point p)
		{
			double[] v = F(p.Coordinate);
			el = new double[v.Length];
			for (int i = 0; i < v.Length; i++) el[i] = v[i];
		}

		/// <summary>
		/// A potential of a gradient field at the point p: the line integral of F along the
		/// straight segment from the origin to p, so the potential is 0 at the origin.
		/// </summary>
		public double Potential(Point p)
		{
			p0 = p.Coordinate;
			Qromb qrmb = new Qromb();
			return qrmb.qromb(new Function.ToLastType<double, double>(ff), 0.0, 1.0, 1e-10);
		}

		private double ff(double t)
		{
			double[] x = new double[p0.Length];
			for (int i = 0; i < x.Length; i++) x[i] = t * p0[i];
			double[] v = F(x);
			double sum = 0.0;
			for (int i = 0; i < x.Length; i++) sum += v[i] * p0[i];
			return sum;
		}
	}
} // End of namespace Science.Mathematics.VectorCalculus
