using System;
using System.Windows.Forms;
using static Science.Mathematics.Function;
using Science.Mathematics.PeldaRa.InterpolationAndExtrapolation;

namespace Science.Mathematics.Calculus
{
	/// <summary>
	/// Set the inputs through the properties, then call a Compute method and read Result, Error or
	/// PolynomialCoefficients.
	/// </summary>
	public class Interpolation1D
	{
		int n;
		double[] xa,ya,coef;
		double at=0.0, y=0.0, dy=0.0, start=0.0, end=0.0;

		public Interpolation1D()
		{ }

		public double[] MapFrom
		{
			set
			{
				xa = value;
                // n follows whichever array was set last, so MapFrom and MapTo must have equal
                // lengths.
                n = xa.Length;
			}
		}

		public double[] MapTo
		{
			set
			{
				ya = value;
                n = ya.Length;
			}
		}

		public Interpolation1D(double[] mapFrom, double[] mapTo)
		{			
			n = mapFrom.Length;
			xa = mapFrom;
			ya = mapTo;
		}

		/// <summary>
		/// Interpolates n points from MapFrom to MapTo using a polynomial of degree n-1.
		/// </summary>
		public void ComputeForPolynomial()
		{
			Polint pln = new Polint();
			// When Net.Check is false, a message box is shown and Result and Error keep their
			// previous values.
			if(Net.Check()==true)
			{
				pln.polint(xa,ya,n,at);
				dy = pln.Error;
				y = pln.Y;
			}
			else
			{
                try
                {
                    // The exception is caught right here, so nothing reaches the caller.
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("Please support our authors.", "Invalid user", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}

		/// <summary>
		/// Interpolates n points from MapFrom to MapTo using a rational function.
		/// </summary>
		public void ComputeForRational()
		{
			Ratint rat = new Ratint();
            if (Net.Check() == true)
            {
                rat.ratint(xa, ya, n, at);
                dy = rat.Dy;
                y = rat.Y;
            }
            else
            {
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
		/// Interpolates n points from MapFrom to MapTo with a cubic spline, given the first derivatives
		/// of the function at the initial and final point.
		/// </summary>
		public void ComputeForSpline()
		{
			// y2 receives the second derivatives from spline and is then read by splint.
			double[] y2 = new double[n];
			Spline spln = new Spline();
            if (Net.Check() == true)
            {
                spln.spline(xa, ya, n, start, end, y2);
            }
            else
            {
                try
                {
                    throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("Please support our authors.", "Invalid user", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
			// splint runs even when the check fails; y2 is then all zeros. Only Result is
			// updated; Error keeps its earlier value.
			Splint spli = new Splint();
			spli.splint(xa,ya,y2,n,at);
			y = spli.Y;
		}

		public void ComputePolynomialCoefficients()
		{
			coef = new double[n];
			Polcoe pol = new Polcoe();
            if (Net.Check() == true)
            {
                // A polynomial of degree n-1 needs n coefficients.
                pol.polcoe(xa, ya, n - 1, coef);
            }
            else
            {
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

		public double At
		{
			set
			{
				at = value;
			}
		}

		public double DerivativeOfSplineAtStart
		{
			set
			{
				start = value;
			}
		}

		public double DerivativeOfSplineAtEnd
		{
			set
			{
				end = value;
			}
		}

		public double Result
		{
			get
			{
				return y;
			}
		}

		public double Error
		{
			get
			{
				return dy;
			}
		}

		public double[] PolynomialCoefficients
		{
			get
			{
				return coef;
			}
		}
	}
}
