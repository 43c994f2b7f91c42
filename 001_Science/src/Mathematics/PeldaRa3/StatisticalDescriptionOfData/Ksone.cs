namespace Science.Mathematics.PeldaRa3.StatisticalDescriptionOfData {
	using System;
	using Science.Mathematics.PeldaRa3.SortingAndSelection;
	using Science.Mathematics.PeldaRa3.SpecialFunctions;

	/// <summary>
	/// Given an array of n data points data[0..n-1], and given a user-supplied function of
	/// a single variable func which evaluates the lower distribution function P(x) at a given
	/// value of x, this routine returns the K-S statistic d, and the significance level prob.
	/// </summary>
	public class Ksone {
		private double d, prob;

		public Ksone() {}

		public double D { get {return d;} }
		public double Probability { get {return prob;} }

		/// <summary>
		/// Sorts data in place, so the caller's array is reordered.
		/// </summary>
		public void ksone(double [] data, Function.ToLastType<double, double> func) {
			// Math variables
			Sort sort =new Sort();
			KSdist kspval = new KSdist();

			int i, n=data.Length;
			double dt, en, ff, fn, fo=0.0f;
			sort.sort(data, -1);
			en=n;
			d=0.0f;
			for (i=0;i<n;i++) { // Loop over the sorted data points.
				fn=(i+1)/en;
				ff=func.Invoke(data[i]);
				// The empirical CDF jumps at each point, so both the value before (fo) and after
				// (fn) are compared with P(x).
				dt=System.Math.Max(System.Math.Abs(fo-ff),System.Math.Abs(fn-ff));
				if (dt>d) d=dt;
				fo=fn;
			}
			en=System.Math.Sqrt(en);
			// For n=100: (10+0.12+0.011)*d.
			prob= kspval.qks((en+0.12+0.11/en)*d); // Compare with equation (14.3.9).
		}
	}
}
