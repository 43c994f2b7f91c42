namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// Integral of the 3-form f dx dy dz over a volume: the box of the volume is integrated with
	/// f taken as 0 outside the volume.
	/// </summary>
	public class IntegralOf3Form
	{
		Function.ToLastType<double, double, double, double> f;
		Volume volume;
		double res;

		public IntegralOf3Form(Function.ToLastType<double, double, double, double> dxdydz, Volume v)
		{
			f = dxdydz;
			volume = v;
		}

		public void Compute()
		{
			Function.ToLastType<double[], double> g = new Function.ToLastType<double[], double>(func);
			IntegrationMultiD integral = new IntegrationMultiD(g, volume.From, volume.To);
			integral.Compute();
			res = integral.BestEstimation;
		}

		double func(double[] x)
		{
			if (!volume.IsInVolumeQ(x)) return 0.0;
			return f(x[0], x[1], x[2]);
		}

		public double Result
		{
			get { return res; }
		}
	}
}
