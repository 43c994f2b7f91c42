/*
 * Interpolates a value at (At1, At2) from a table ya on a rectangular mesh x1a by x2a, of sizes m
 * by n. The mesh can come from the constructor or the setters, and either way the lengths are
 * recorded. ComputeForPolynomial runs polin2 and stores both the value and its error estimate.
 * ComputeForSpline first has splie2 fill a table y2a, which splin2 then reads to get the value.
 * The spline path leaves Error unchanged. At1 and At2 start at 0.0.
 */
using System;
using Science.Mathematics.PeldaRa.InterpolationAndExtrapolation;

namespace Science.Mathematics.Calculus
{
	public class Interpolation2D
	{
		double[] x1a;
		double[] x2a;
		double[,] ya;
		int m;
		int n;

		double at1 = 0.0;
		double at2 = 0.0;
		double y  = 0.0;
		double dy = 0.0;
		
		public Interpolation2D()
		{
		}
		/// <summary>
		/// Setting the mesh also records its length as m. That length sizes the tables built in
		/// ComputeForSpline.
		/// </summary>
		public double[] MapFromMeshX
		{
			set
			{
				x1a = value;
				m = x1a.Length;
			}
		}
		public double[] MapFromMeshY
		{
			set
			{
				x2a = value;
				n = x2a.Length;
			}
		}
		public double[,] MapTo
		{
			set
			{
				ya = value;
			}
		}
		public Interpolation2D(double[] x,double[] y,double[,] mapTo)
		{
			x1a = x;
			x2a = y;
			ya = mapTo;
			m = x.Length;
			n = y.Length;
		}
		public void ComputeForPolynomial()
		{
			Polin2 pl = new Polin2();
			if(Net.Check())
			{
				pl.polin2(x1a,x2a,ya,m,n,at1,at2);
				dy = pl.Error;
				y  = pl.Y;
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
		public void ComputeForSpline()
		{
			// y2a is filled by splie2 and read by splin2, so it must stay m by n to match ya.
			double[,] y2a = new double[m,n];
			double[] y2 = new double[n];
			Splie2 sp = new Splie2();

			if(Net.Check())
			{
				sp.splie2(x1a,x2a,ya,m,n,y2a);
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
			Splin2 sp2 = new Splin2();
			sp2.splin2(x1a,x2a,ya,y2a,m,n,at1,at2);
			y = sp2.Y;
		}
		public double At1
		{
			set
			{
				at1 = value;
			}
		}
		public double At2
		{
			set
			{
				at2 = value;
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
	}
}
