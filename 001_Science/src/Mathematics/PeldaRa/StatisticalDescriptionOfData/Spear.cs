/*
 * Computes Spearman's rank correlation for two samples of length n. Copies are sorted by the first
 * sample and ranked, then sorted by the second and ranked, so each pair stays aligned while both
 * turn into ranks. Crank's S values feed the tie corrections. From the sum D of squared rank
 * differences come a standard score for D, its probability, the coefficient rs and a probability
 * for rs, all read through the properties.
 */
using Erfcc = Science.Mathematics.PeldaRa3.SpecialFunctions.Erfcc;
using System;
using Science.Mathematics.PeldaRa.Sorting;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	/// <summary>
	/// data1[0..n-1] と data2[0..n-1] の２変数について、
	/// スピアマンの順位相関係sという統計パラメータを求めます。<br />
	/// 相関がなければ、s は大体の場合、n(データ長) の平方根に等しい平均値と
	/// 標本数が大きい時にゼロ単位分散の正規分布を持ちます[３]。
	/// ヌル仮説を適用すると、値sはＺで標準化されます。Ｚの振舞いは
	/// データが相互相関を持たないときはゼロ単位分散に近似します。
	/// </summary>
	internal class Spear
	{
		#region メンバ定数

		private double d;
		private double zd;
		private double probd;
		private double rs;
		private double probrs;

		#endregion

		public Spear()
		{
		}

		public double D
		{
			get { return d; }
		}

		public double Zd
		{
			get { return zd; }
		}

		public double ProbabilityD
		{
			get { return probd; }
		}

		public double SpearmanRank
		{
			get { return rs; }
		}

		public double ProbabilitySpearmanRank
		{
			get { return probrs; }
		}

		public void spear(double[] data1, double[] data2, ulong n)
		{
			Betai betai = new Betai();
			Crank crank = new Crank();
			Erfcc erfcc = new Erfcc();
			Sort2 sort2 = new Sort2();

			ulong j;
			double df, fac, en3n, en, sg, sf, aved;
			double[] wksp1 = new double[n];
			double[] wksp2 = new double[n];

			// Only the first n entries are copied, and data1 and data2 are left untouched.
			for(j=0; j<n; j++)
			{
				wksp1[j] = data1[j];
				wksp2[j] = data2[j];
			}
			sort2.sort2(n, wksp1, wksp2);
			crank.crank(n, wksp1);
			sf = crank.S;
			sort2.sort2(n, wksp2, wksp1);
			crank.crank(n, wksp2);
			sg = crank.S;

			d = 0.0;
			for (j=0; j<n; j++ ) d += (wksp1[j] - wksp2[j])*(wksp1[j] - wksp2[j]);

			en = n;
			en3n = en*en*en - en;
			// aved is the expected D without correlation, reduced by the tie sums; n = 5 with no
			// ties gives en3n = 120 and aved = 20.
			aved = en3n/6.0-(sf+sg)/12.0;
			fac = (1.0-sf/en3n)*(1.0-sg/en3n);
			df = (en-1.0)*en*en*(en+1.0)*(en+1.0)/36.0*fac;
			zd = (d-aved)/Math.Sqrt(df);

			probd = erfcc.erfcc(Math.Abs(zd)/1.4142136);
			rs = (1.0 - 6.0/en3n*(d+(sf+sg)/12.0))/Math.Sqrt(fac);
			fac = (rs+1.0)*(1.0-rs);
			// fac drops to 0 when rs is ±1, which would make t infinite, so probrs is set to 0
			// instead.
			if (fac > 0.0) {
				double t = rs * Math.Sqrt((en-2.0)/fac);
				df=en-2.0;
				probrs = betai.betai(0.5*df, 0.5, df/(df+t*t));
			} else
				probrs = 0.0;
		}
	}
}
