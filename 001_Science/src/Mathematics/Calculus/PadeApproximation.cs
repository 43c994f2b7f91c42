/*
 * Wraps Pade.pade. Coefficients set by power up to the maximum are passed with max/2, which is
 * integer division, so a maximum of 5 gives 2, and the residual it reports is kept. pade runs only
 * when Net.Check() returns true; otherwise Residual stays 0.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.EvaluationOfFunctions;

namespace Science.Mathematics.Calculus
{
	public class PadeApproximation
	{
		private double[] series;
		private int max;
		private double resi;
		public PadeApproximation(int maxiumPower)
		{
			series=new double[maxiumPower+1];
			max=maxiumPower;
		}

		/// <summary>
		/// power must lie between 0 and the maximum given to the constructor, or the array index
		/// throws.
		/// </summary>
		public void SetPowerSeries(int power,double coefficient)
		{
			series[power]=coefficient;
		}

		public void Compute()
		{
			Pade pd=new Pade();
			if (Net.Check()==true)
			{
				pd.pade(series,max/2);
				resi=pd.Residual;
			}
			else
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Please support our authors.","Invalid user",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Returns the same array that was handed to pade, not a copy.
		/// </summary>
		public double[] Result
		{
			get
			{
				return this.series;
			}
		}

		public double Residual
		{
			get
			{
				return this.resi;
			}
		}
	}
}
