/*
 * Computes the derivative of f(path(t)) at At by the chain rule. For each coordinate k, the
 * partial derivative of f at path(at) is multiplied by the derivative of the path's k-th
 * coordinate at at, and the products are summed.
 */
using System;

namespace Science.Mathematics.Calculus
{
	using System.Windows.Forms;

	public class TotalDerivative
	{
		private Function.DoubleAToDouble	delf;
		private Function.DoubleToDoubleA	delp;
		private Function.DoubleToDouble		dels;
		private double						result;
		private	double						at;
		private int							kth		=	0;

		public TotalDerivative()
		{
		}

		public TotalDerivative(Function.DoubleAToDouble func,Function.DoubleToDoubleA path)
		{
			delf	=	func;
			delp	=	path;
		}

		public Function.DoubleAToDouble Function
		{
			get	{return delf;}
			set	{delf	=	value;}
		}

		public Function.DoubleToDoubleA FunctionOfPath
		{
			get	{return delp;}
			set	{delp	=	value;}
		}

		public void Compute()
		{
			double	sum	=	0.0;
			double[] u	=	delp(at);
			for(int k=0;k<u.Length;k++)
			{
				PartialDerivative	P	=	new PartialDerivative(delf);
				P.WhichDerivative	=	k;
				P.At				=	u;
				P.Compute();

				// kth has to be set before Derivative runs, because OneComponent reads it to
				// choose the coordinate being differentiated.
				kth						=	k;
				dels					=	new Function.DoubleToDouble(OneComponent);

				Derivative			D	=	new Derivative(dels);
				D.At					=	at;
				D.Compute();

				sum						+=	P.Result*D.Result;
			}
			// The sum is stored only when Net.Check() passes; otherwise Result keeps its earlier
			// value, which starts at 0.
			if(Net.Check())
			{
				result	=	sum;
			}
			else
			{
				try
				{
					throw new Exception();
				}
				catch(Exception e)
				{
					MessageBox.Show("Please support our authors.",
						"Invalid user",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}

		}

		/// <summary>
		/// Evaluates the whole path at t and returns only coordinate kth.
		/// </summary>
		private double OneComponent(double t)
		{
			double[] u	=	delp(t);
			return u[kth];
		}

		public double At
		{
			get	{return at;}
			set	{at	=	value;}
		}

		public double Result
		{
			get	{return result;}
		}

	}
}
