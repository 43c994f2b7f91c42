using System;
using System.Windows.Forms;
using static Science.Mathematics.Function;

namespace Science.Mathematics.Calculus
{
	/// <summary>
	/// Computes the one dimensional integral of a function over an interval (s1,s2) using the extended midpoint rule.
	/// </summary>
	public class IntegrationUsingMidpoint
	{
		DoubleToDouble func;
		double result,from=0.0,to=0.0;

		/// <summary>
		/// From and To default to 0, so the result is 0 unless they are set.
		/// </summary>
		public IntegrationUsingMidpoint()
		{ }

		/// <summary>
		/// The function to be integrated.
		/// </summary>
		public DoubleToDouble Function
		{
			set
			{
				func = value;
			}
		}

		public IntegrationUsingMidpoint(DoubleToDouble f)
		{
			func = f;
		}

		public IntegrationUsingMidpoint(DoubleToDouble f, double from, double to)
		{
			func = f;
			this.from = from;
			this.to = to;
		}

		/// <summary>
		/// Calls midpnt with stages 1 to 8 in sequence on one object and keeps only the value from
		/// stage 8.
		/// </summary>
		public void Compute()
		{
			PeldaRa.IntegrationOfFunctions.Midpnt mp= new PeldaRa.IntegrationOfFunctions.Midpnt();
            if (Net.Check() == true)
            {
                result = mp.midpnt(func, from, to, 1);
                result = mp.midpnt(func, from, to, 2);
                result = mp.midpnt(func, from, to, 3);
                result = mp.midpnt(func, from, to, 4);
                result = mp.midpnt(func, from, to, 5);
                result = mp.midpnt(func, from, to, 6);
                result = mp.midpnt(func, from, to, 7);
                result = mp.midpnt(func, from, to, 8);
            }
            else
            {
                // On a failed check a message box is shown and result keeps its previous value.
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("Please support our authors.", "Invalid user", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

		/// <summary>
		/// The initial point to start integrating.
		/// </summary>
		public double From
		{
			get
			{
				return from;
			}
			set
			{
				from = value;
			}
		}

		/// <summary>
		/// The final point up to which integration is performed.
		/// </summary>
		public double To
		{
			get
			{
				return to;
			}
			set
			{
				to = value;
			}
		}

		/// <summary>
		/// Use the function for calculation before calling this!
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
