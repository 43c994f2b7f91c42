/*
 * Integrates a multi-dimensional function over a box using the Vegas routine. The From and To
 * setters store the lower and upper bounds, and once both have run, Set packs them into one array.
 * Compute hands that array, the function, NumberOfCall and the seed to Vegas. It then copies the
 * estimate, standard deviation, chi-square and result text into fields for the getters. When
 * Net.Check returns false, a message box is shown and the earlier results stay in place.
 */
using System;
using Science.Mathematics.PeldaRa.RandomNumbers;

namespace Science.Mathematics.Calculus
{
	public class IntegrationMultiD
	{
		Science.Mathematics.Function.DoubleAToDouble del;
		double[] input;
		double[] from;
		double[] to;
		double tgral;
		double sd;
		double chi2a;
		string result;

		bool boolfrom = false;
		bool boolto = false;

		ulong nc = 100000;
		long  idum = -11;
		
		public IntegrationMultiD()
		{
		}
		public Science.Mathematics.Function.DoubleAToDouble Function
		{
			set
			{
				del = value;
			}
		}
		public IntegrationMultiD(Science.Mathematics.Function.DoubleAToDouble f)
		{
			del = f;
		}
		/// <summary>
		/// Needs Function, From and To set first. If input is still null, input.Length throws.
		/// </summary>
		public void Compute()
		{
			Vegas vg = new Vegas();

			if(Net.Check())
			{
				vg.Dummy = idum;
				// The dimension passed is half the packed length, one lower and one upper bound
				// per axis.
				vg.vegas(input,input.Length/2,del,0,nc,5,0);
				tgral = vg.BestEstimation;
				sd = vg.StandardDeviation;
				chi2a = vg.ChiSquare;
				result = vg.Result;
			}
			else
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception)
				{
					System.Windows.Forms.MessageBox.Show("Please support our authors.",
						"Invalid user",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		public double[] From
		{
			set
			{
				from = value;
				boolfrom = true;
				if(boolfrom & boolto) this.Set();
			}
		}
		public double[] To
		{
			set
			{
				to = value;
				boolto = true;
				if(boolfrom & boolto) this.Set();
			}
		}
		private void Set()
		{
			// Lower bounds fill the first half and upper bounds the second. For example, From
			// {0,1} with To {2,3} gives {0,1,2,3}. The length follows To, so From must be at least
			// as long.
			input = new double[2*to.Length];
			for(int i = 0; i < to.Length; i++)
			{
				input[i] = from[i];
				input[to.Length+i] = to[i];
			}
		}
		public ulong NumberOfCall
		{
			get
			{
				return nc;
			}
			set
			{
				nc = value;
			}
		}
		public long Seed
		{
			set
			{
				idum = value;
			}
		}
		public double BestEstimation
		{
			get
			{
				return tgral;
			}
		}
		public double StandardDeviation
		{
			get
			{
				return sd;
			}
		}
		public double ChiSQUARE
		{
			get
			{
				return chi2a;
			}
		}
		public string Result
		{
			get
			{
				return result;
			}
		}
	}
}
