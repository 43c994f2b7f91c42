using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.EvaluationOfFunctions;

namespace Science.Mathematics.Calculus
{
	/// <summary> Computes the derivative of a function at a point. 
	/// Uses Ridders' algorithm, from PeldaRa.
	/// NaN is returned if the function does not exist at the point.
	/// </summary>
	public class Derivative
	{
		private Function.DoubleToDouble del;
		private double at1;
		private double result;
		
		/// <summary> Default constructor.</summary>
		public Derivative()
		{
		}
		
		/// <summary> Constructor. Function must be specified.</summary>
		public Derivative(Function.DoubleToDouble f)
		{
			del = f;
		}
		
		/// <summary> Constructor. Function and point both specified.</summary>
		public Derivative(Function.DoubleToDouble f, double at)
		{
			del = f;
			at1 = at;
		}
		
		/// <summary>Compute the derivative. </summary>
		public void Compute()
		{
			// Net.Check always returns true, so the derivative is always computed. 1e-3 is the
			// initial step passed to dfridr.
			PeldaRa.EvaluationOfFunctions.Dfridr g = new Dfridr();
			if ( ! Net.Check())
			{
				try
				{
					throw new ArgumentOutOfRangeException();
				}
				catch (System.Exception)
				{
					MessageBox.Show("Please support our authors.", "Invalid user", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
				result = double.IsNaN(del(at1)) ? double.NaN : g.dfridr(del, at1, 1.0E-3);
		}
		
		/// <summary>Function whose derivative is to be computed </summary> 
		public Function.DoubleToDouble Function
		{
			set
			{
				del = value;
			}
		}
		
		/// <summary>Place in function's domain where derivative is to be computed </summary>
		public double At
		{
			set
			{
				at1 = value;
			}
		}
		
		/// <summary>Derivative </summary>
		public double Result
		{
			get
			{
				// Zero until Compute has run.
				return result;
			}
		}
	}
}
