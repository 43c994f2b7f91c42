using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	///		Frenel computes the Frenel integrals S(x) and C(x), both defined in
	///		formula (5.9.1), respectively s and c. Here x may be any non-negative
	///		float (FRENEL will also work for negative x, since S and C are odd
	///		functions.)
	/// </summary>
	internal class Frenel
	{
		#region メンバ定数

		double EPS=6.0e-8;
		int	MAXIT=100;
		double FPMIN=1.0e-30;
		double XMIN=1.5;
		double PI=3.141592653589793;
		double PIBY2=1.5707963267948966; //(0.5*PI)
		bool TRUE=true;

		Complex ONE = new Complex(1.0, 0);
		double s;
		double c;

		#endregion
		
		public Frenel()
		{
		}

		public double S
		{
			get{ return s; }
		}
		public double C
		{
			get{ return c; }
		}

		public void frenel(double x)
		{
			int k,n;
			bool odd;
			double a, px;
			px = Math.Abs(x);
			// Near zero, C(x) ≈ x and S(x) ≈ 0.
			if (px < Math.Sqrt(FPMIN)) {
				//This special case avoids ﬂoating-point underﬂow. 
				s = 0.0;
				c = px;
			} else if (px <= XMIN) {
				//Evaluate series as float-precision will be attained.  
				double sum, sumc, sums, term, test;
				sum=sums=0.0;
				sumc=px;
				a = 1.0;
				// Builds the series of C and S together. The odd flag switches sum between the S
				// and C accumulators, and a flips the sign every other term.
				test = PIBY2*px*px;
				odd=TRUE;
				term = px;
				n=3;
				for (k=1;k<=MAXIT;k++) {
					term *= test/k;
					sum += a*term/n;
					double test1 = Math.Abs(sum)*EPS;
					if (odd) {
						a = -a;
						sums=sum;
						sum=sumc;
					} else {
						sumc=sum;
						sum=sums;
					}
					if (term < test1) break;
					odd=!odd;
					n+=2;
				}
				if (k>MAXIT) {
					try
					{
						throw( new Exception() );
					}
					catch(Exception)
					{
						System.Windows.Forms.MessageBox.Show("series failed in frenel",	
							"Invalid method",				
							System.Windows.Forms.MessageBoxButtons.OK,			
							System.Windows.Forms.MessageBoxIcon.Error
						);
					}	
				}
				s=sums;
				c=sumc;
			} else {
				//Evaluate continued fraction by modiﬁed Lentz’s method (§5.2). 
				double pix2 = PI*px*px;
				Complex cs = new Complex(1.0, -pix2);
				// Starting cc at 1/FPMIN stops the first Lentz division by zero.
				Complex cc = new Complex(1.0/FPMIN, 0.0);
				Complex d,h,del;
				d = h = ONE / cs; //Initialises Complex vars
				n = -1;
				for (k=2;k<=MAXIT;k++) {
					n+=2;
					a = -n*(n+1);
					cs += new Complex(4.0, 0.0);
					d= ONE/(a*d+cs);
					cc= cs+new Complex(a, 0.0)/cc;
					del = cc*d;
					h *= del;
					if (Math.Abs(del.Real-1.0)+Math.Abs(del.Imaginary) < EPS) break;
				}
				if (k>MAXIT) {         
					try
					{
						throw( new Exception() );
					}
					catch(Exception)
					{
						System.Windows.Forms.MessageBox.Show("cf failed in frenel",	
							"Invalid method",				
							System.Windows.Forms.MessageBoxButtons.OK,			
							System.Windows.Forms.MessageBoxIcon.Error
						);
					}	
				}
				// Turns the continued fraction into erfc, then into C + iS.
				h = new Complex(px, -px) * h;
				Complex b2 = new Complex(Math.Cos(0.5*pix2), Math.Sin(0.5*pix2));
				del = new Complex(0.5, 0.5) * (ONE - (b2*h) );
				c=del.Real;
				s=del.Imaginary;
			}
			// S and C are odd functions, so a negative x only flips the signs.
			if (x < 0.0) {
				c = -c;
				s = -s;
			}
		}

	}
}
