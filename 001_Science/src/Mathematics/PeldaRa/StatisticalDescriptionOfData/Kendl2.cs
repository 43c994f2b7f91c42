using Erfcc = Science.Mathematics.PeldaRa3.SpecialFunctions.Erfcc;
using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.StatisticalDescriptionOfData
{
	/// <summary>
	/// Summary description for Kendl2.L.163.
	/// </summary>
	class Kendl2
	{
		private double tau;
		private double z;
		private double prob;
		public Kendl2()
		{
		}
		/// <summary>
		/// the Kendall tau
		/// </summary>
		public double KendallTau
		{
			get{ return tau; }
		}
		/// <summary>
		/// the standard deviation
		/// </summary>
		public double StandardDeviation
		{
			get{ return z; }
		}
		/// <summary>
		/// the probability
		/// </summary>
		public double Probability
		{
			get{ return prob; }
		}
		/// <summary>
		/// compute Kendall´s tau for an I by J contingency table tab
		/// </summary>
		public void kendl2(double[,] tab, int i, int j)
		{
			Erfcc erfcc = new Erfcc();

			long nn, mm, m2, m1, l, k, kk, j2, j1, id;
			double points, tp = 0.0, tn = 0.0, svar, s = 0.0;
			double points2;

			// i and j are the row and column counts. Cell kk is row kk/j, column kk - j*row, and
			// each later cell is paired once.
			nn = i * j;
			// The outer loop never reaches the last cell, so it is added here. points2 ends as the
			// total count.
			points2 = tab[i - 1, j - 1];
			for (kk = 0; kk <= nn - 2; kk++) 
			{
				k = kk / j;
				l = kk -j * k;
				points2 += tab[k, l];
				for (mm = kk + 1; mm <= nn-1; mm++) 
				{	
					m1 = mm / j;
					m2 = mm - j * m1;
					j1 = m1 - k;
					j2 = m2 - l;
					id = j1*j2;
					points = tab[k, l] * tab[m1, m2];
					// Pairs differing in both row and column count as concordant when the
					// differences share a sign. A tie in one variable counts only toward the
					// other's total.
					if (id != 0) 
					{
						tn += points;
						tp += points;
						s += ( id > 0 ? points : -points );
					}
					else 
					{
						if (j1 != 0) tn += points;
						if (j2 != 0) tp += points;
					}
				}
			}
			tau = s / Math.Sqrt(tn * tp);
			// Variance of tau under independence, with n the total count. For example, n = 10
			// gives 50/810.
			svar = (4.0 * points2 + 10.0) / (9.0 * points2 * (points2 - 1.0));
			z = tau / Math.Sqrt(svar);
			// Two-sided probability erfc(|z|/sqrt 2).
			prob = erfcc.erfcc(Math.Abs(z) / 1.4142136);
		}
	}
}
