namespace Science.Mathematics.Calculus
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Provides integration of a function.
	/// </summary>
	public class Integration1D
	{
		/// <summary>
		/// from1 and to1 default to 0 when not set, which gives an empty interval.
		/// </summary>
		private Function.DoubleToDouble del;
		private double from1;
		private double to1;
		private double result;
		
		/// <summary>
		/// Initializes a new instance of the Integration1D class.
		/// </summary>
		public Integration1D()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Integration1D class.
		/// </summary>
		/// <param name="f">Function</param>
		public Integration1D(Function.DoubleToDouble f)
		{
			del=f;
		}

		/// <summary>
		/// Initializes a new instance of the Integration1D class.
		/// </summary>
		/// <param name="f">Function</param>
		/// <param name="from">lower boundary of the variable</param>
		/// <param name="to">upper boundary of the variable</param>
		public Integration1D(Function.DoubleToDouble f, double from, double to)
		{
			del=f;
			from1=from;
			to1=to;
		}
		
		/// <summary>
		/// Excutes the integration.
		/// </summary>
		public void Compute()
		{
			// Romberg integration over from1..to1. result is updated only when Net.Check returns
			// true; otherwise the previous value stays.
			Science.Mathematics.PeldaRa.IntegrationOfFunctions.Qromb qite=new Science.Mathematics.PeldaRa.IntegrationOfFunctions.Qromb();
			if(Net.Check())
			{
				result=qite.qromb(del,from1,to1);
			}
			else
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Please support our authors.","Invalid user",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Sets a function to be integrated(Function.DoubleToDouble).
		/// </summary>
		public Function.DoubleToDouble Function
		{
			set
			{
				del=value;
			}
		}

		/// <summary>
		/// Sets integration start value.
		/// </summary>
		public double From
		{
			set
			{
				from1=value;
			}
		}

		/// <summary>
		/// Sets integration end value.
		/// </summary>
		public double To
		{
			set
			{
				to1=value;
			}
		}
		
		/// <summary>
		/// Gets the result of the integration.
		/// </summary> 
		public double Result
		{
			get
			{
				return result;
			}
		}
	}
}
