namespace Science.Mathematics.PeldaRa3
{
	using System;

    /// <summary>
    /// NumericLimits class Summary. 
    /// </summary>
    public class NumericLimits
	{
		//machar returns numeric limits for computer "large" floating point arithmetic machine type
		//
		// Parameters:
		//
		// ibeta -> the radix for the floating point representation
		//
		// it -> the number of base ibeta digits in a floating point mantissa
		//
		// irnd -> the rounding stypoe
		// 1<=irnd<=3:  Floating point operations do not round properly. The difference to the next
		//              representable floating point number is ibeta/2.
		//  irnd==0:  Floating point operations chop rather than round.  Epsilon is ibeta^(1-it)
		// irnd==1:  Floating point operations round to negative values.
		//  irnd==2:  Floating point operations round to nearst representable number.  Also xmin is denormalized
		//

		// ngrd -> the number of guard digits ofr multiplication
		//0<=ngrd<=ibeta-1:  ngrd=0 for proper rounding, ngrd=ibeta-1 for truncation
		//

		// machep -> the largest negative integer such that 1.0+pow(ibeta,machep)!=1.0; pow(ibeta,machep)~eps

		// negep -> the largest negative integer such that 1.0-pow(ibta,negep)!=1.0; pow(ibeta,negep)~epsneg

		// iexp -> the number of bits (decimal places) in the exponent
		// minexp+xmin = pow(ibeta,minexp), overflow if exponent exceeds maxexp, maxexp~xmax

		//uses ibeta, it, irnd, ngrd, machep, negep, minexp, maxexp, and iexp.
		private static int ibeta, it, irnd, ngrd, machep, negep, iexp, minexp, maxexp;
		/// <summary>
		/// These are static fields shared by all instances. The instance properties return zero
		/// until a static accessor has run machar.
		/// </summary>
		private static double eps, epsneg, xmin, xmax;

		/// <summary>
		/// Constructor to NumericLimits.
		/// </summary>
		public NumericLimits()
		{
		}

		/// <summary>
		/// get the radix for the floating point representation
		/// </summary>
		public int Radix
		{
			get
			{
				return ibeta;
			}
		}

		/// <summary>
		/// get the number of radix ibeta digits in the floating point mantissa
		/// </summary>
		public int MantissaDigits
		{
			get
			{
				return it;
			}
		}

		/// <summary>
		/// get the floating point operation type
		/// </summary>
		public int RoundStyle
		{
			get
			{
				return irnd;
			}
		}

		/// <summary>
		/// get the number of guarded digits for multiplication, will be zero when 1&lt;=irnd&lt;=3, ibeta-1 for truncation, zero for rounding.
		/// </summary>
		public int GuardDigits
		{
			get
			{
				return ngrd;
			}
		}

		/// <summary>
		/// get the exponent at which 1.0+radix^machep machine precision
		/// </summary>
		public int Machep
		{
			get
			{
				return machep;
			}
		}

		/// <summary>
		/// get the exponenent at which 1.0+radix^negep is the negative precision limit
		/// </summary>
		public int Negep
		{
			get
			{
				return negep;
			}
		}

		public int ExponentDigits
		{
			get
			{
				return iexp;
			}
		}

		//static method version for use outside a class instance without a NumericLimits instance
		/// <summary>
		/// Returns the number of exponent digits.
		/// internally calls machar()
		/// </summary>
		/// <returns>number of exponent digits</returns>
		public static int IEXP()
		{
			// Every static accessor reruns the whole of machar before returning one field.
			machar();
			return iexp;
		}

		public int Minexp
		{
			get
			{
				return minexp;
			}
		}
		
		//get the largest exponent value
		public int Maxexp
		{
			get
			{
				return maxexp;
			}
		}

		public double Eps
		{
			get
			{
				return eps;
			}
		}

		//Static method for getting Eps outside a class instance
		/// <summary>
		/// Returns the Epsilon value for the computer
		/// internally calls machar()
		/// </summary>
		/// <returns>the Epsilon value of the machine (relative machine precision)</returns>
		public static double Epsilon()
		{
			machar();
			return eps;
		}

		public double Epsneg
		{
			get
			{
				return epsneg;
			}
			
		}

		public double Xmin
		{
			get
			{
				return xmin;
			}
		}

		//Static form of Xmin for external use
		/// <summary>
		/// Returns the smallest positive number for the machine.
		/// Internally calls machar()
		/// </summary>
		/// <returns>the smallest positive number for the machine</returns>
		public static double MIN()
		{
			machar();
			return xmin;
		}

		public double Xmax
		{
			get
			{
				return xmax;
			}
		}

		//static version of above
		/// <summary>
		/// Returns the largest positive number for the machine.
		/// Internally calls machar()
		/// </summary>
		/// <returns>the largest positive number for the machine</returns>
		public static double MAX()
		{
			machar();
			return xmax;
		}

		/// <summary>
		/// machar returns numeric limits for computer "large" floating point arithmetic machine type
		/// 
		///  Parameters:
		///
		/// ibeta -> the radix for the floating point representation
		///
		/// it -> the number of base ibeta digits in a floating point mantissa
		///
		/// irnd -> the rounding stypoe
		///  1&lt;=irnd&lt;=3:  Floating point operations do not round properly. The difference to the next
		///                   representable floating point number is ibeta/2.
		///   irnd==0:  Floating point operations chop rather than round.  Epsilon is ibeta^(1-it)
		///  irnd==1:  Floating point operations round to negative values.
		///   irnd==2:  Floating point operations round to nearst representable number.  Also xmin is denormalized
		///
		///  ngrd -> the number of guard digits ofr multiplication
		/// 0&lt;=ngrd&lt;=ibeta-1:  ngrd=0 for proper rounding, ngrd=ibeta-1 for truncation
		///
		///  machep -> the largest negative integer such that 1.0+pow(ibeta,machep)!=1.0; pow(ibeta,machep)~eps
		///
		///  negep -> the largest negative integer such that 1.0-pow(ibta,negep)!=1.0; pow(ibeta,negep)~epsneg
		///
		///  iexp -> the number of bits (decimal places) in the exponent
		///  minexp+xmin = pow(ibeta,minexp), overflow if exponent exceeds maxexp, maxexp~xmax
		///</summary>
		public static void machar()
		{
			int i,j,iz,k,beta,mx,nxres=0;
			double temp,tempa,temp1;
			double one=1.0,two,z;
			double a=0.0, b=0.0, t=0.0, betah=0.0;
			double tupper, u, betah2;


			// one, two and u (zero) are built by arithmetic, so every test passes through the same
			// floating point operations.
			two=one+one;
			u=one-one;
			a=one;
			// a doubles until a+1 rounds back to a. For IEEE double this stops at a=2^53.
			do 
			{
				a +=a;
				temp=a+one;
				temp1=temp-a;
			} while (temp1-one == u);
			b=one;
			// b is the smallest power of two with a+b != a, and that difference is the radix;
			// binary gives 2.
			do 
			{
				b +=b;
				temp=a+b;
				iz=(int)(temp-a);
			} while (iz == 0);
			ibeta=iz;
			beta=ibeta;
			it=0;
			b=one;
			// This counts radix digits: it is the first power where beta^it+1 loses the 1. For
			// double, it=53.
			do 
			{
				it++;
				b *=beta;
				temp=b+one;
				temp1=temp-b;
			} 
			while (temp1-one==u);
			// If adding half the radix to a changes it, operations round rather than chop.
			irnd=0;
			betah=beta/two;
			temp=a+betah;
			if (temp-a != u) irnd=1;
			tempa=a+beta;
			temp=tempa+betah;
			if (irnd==0 && temp-tempa!=u) irnd=2;
			// The search starts at beta^-(it+3), below epsneg, and scales up by beta until 1-a
			// differs from 1.
			negep=it+3;
			betah2=1.0/beta;
			a=one;
			for (i=1;i<=negep;i++) a *=betah2;
			b=a;
			for (;;) 
			{
				temp=one-a;
				if (temp-one!=u) break;
				a *=beta;
				negep--;
			}
			negep = -negep;
			epsneg=a;
			// eps is found the same way with 1+a; for double it is 2^-52≈2.22e-16.
			machep= -it-3;
			a=b;
			for (;;) 
			{
				temp=one+a;
				if (temp-one!= u) break;
				a *= beta;
				machep++;
			}
			eps=a;
			ngrd=0;
			temp=one+eps;
			if (irnd==0 && temp*one-one!= u) ngrd=1;
			i=0;
			k=1;
			z=betah2;
			t=one+eps;
			// 1/beta is squared repeatedly until it underflows or loses precision. i counts the
			// squarings and k doubles each pass to track the exponent.
			for (;;) 
			{
				tupper=z;
				z=tupper*tupper;
				a=z*one;
				temp=z*t;
				if (a+a==u || Math.Abs(z) >= tupper) break;
				tempa=temp*betah2;
				if (tempa*beta == z) break;
				i++;
				k+=k;
			}
			if (beta!=10) 
			{
				iexp=i+1;
				mx=k+k;
			}
			else 
			{
				iexp=2;
				iz=beta;
				while (k >= iz) 
				{
					iz *=beta;
					iexp++;
				}
				mx=iz+iz-1;
			}
			// The value is then stepped down by one factor of beta at a time toward the smallest
			// value. nxres=3 marks gradual underflow.
			for (;;) 
			{
				xmin=tupper;
				tupper	 *= betah2;
				a=tupper*one;
				temp=tupper*t;
				if (a+a!=u && Math.Abs(tupper) < xmin)
				{
					k++;
					tempa=temp*betah2;
					if (tempa*beta==tupper && temp!=tupper) 
					{
						nxres=3;
						xmin=tupper;
						break;
					}
				}
				else break;
			}
			minexp= -k;
			if (mx <= k+k-3 && beta!=10) 
			{
				mx += mx;
				iexp++;
			}
			maxexp=mx+minexp;
			irnd += nxres;
			if (irnd>=2) maxexp -= 2;
			i=maxexp+minexp;
			if (beta==2 && i==0) maxexp--;
			if (i>20) maxexp--;
			if (a != tupper) maxexp -= 2;
			// xmax is divided by xmin*beta^3 first and then scaled up by beta (maxexp+minexp+3)
			// times, so no intermediate overflows.
			xmax=one-epsneg;
			if (xmax*one!= xmax) xmax=one - beta*epsneg;
			xmax /=(xmin*beta*beta*beta);
			i=maxexp+minexp+3;
			for (j=1;j<=i;j++) 
			{
				if (beta==2) xmax += xmax; else xmax *=beta;
			}
		}
	}
}
