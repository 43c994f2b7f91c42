/*
 * Compares two sample means in Welch's manner: avevar gives each sample's mean and variance, and t
 * divides the mean difference by the root of var1/n1 + var2/n2. df is the Satterthwaite estimate,
 * and prob is betai at df/2, 1/2 and df/(df + t²).
 */
using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData {
	class Tutest {
		double t;
		double prob;

		public Tutest(){

		}

		public double T {
			get {
				return t;
			}
		}

		public double Probability {
			get {
				return prob;
			}
		}

		public void tutest(double[] data1, ulong n1, double[] data2, ulong n2){
			Avevar avevar = new Avevar();
			Betai betai = new Betai();

			avevar.avevar(data1, n1);
			double ave1 = avevar.Average;
			double var1 = avevar.Variance;

			avevar.avevar(data2, n2);
			double ave2 = avevar.Average;
			double var2 = avevar.Variance;

			t = (ave1 - ave2) / Math.Sqrt(var1 / n1 + var2 / n2);
			double df = SQR(var1 / n1 + var2 / n2) / (SQR(var1 / n1) / (n1 - 1) + SQR(var2 / n2) / (n2 - 1));
			prob = betai.betai(0.5 * df, 0.5, df / (df + SQR(t)));
		}

		private double SQR(double x){
			return x * x;
		}
	}
}
