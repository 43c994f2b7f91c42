namespace Science.Mathematics
{
	/// <summary>
	/// Work with complex numbers
	/// </summary>
public class Complex
	{
		double re;
		double im;
		/// <summary>
		/// abs and arg are cached; every setter must keep them in step with re and im.
		/// </summary>
		double abs;
		double arg;
		/// <summary>
		/// The real part of the complex number
		/// </summary>
public double Real{
			get{return re;}
			set{re=value;FindAngle();}
		}
		/// <summary>
		/// The imaginary part of the complex number
		/// </summary>
public double Imaginary
		{
			get{return im;}
			set{im=value;FindAngle();}
		}
		/// <summary>
		/// The absolute value of the complex number
		/// </summary>
public double Abs
		{get{return abs;}
			// Setting Abs keeps the current angle; with a fresh object the angle is zero.
			set{abs=value;
				re=abs*System.Math.Cos(Arg);
				im=abs*System.Math.Sin(Arg);
				}
		}
		/// <summary>
		/// The argument of the complex number
		/// </summary>
public double Arg
		{get{return arg;}
			// Setting Arg keeps the current modulus, so set Abs first for a polar value.
			set{arg=value;
				re=abs*System.Math.Cos(Arg);
				im=abs*System.Math.Sin(Arg);
				}
		}
		public Complex()
		{}
		/// <param name="x">real part</param>
		/// <param name="y">imaginary part</param>
		public Complex(double x,double y)
		{
			re=x;im=y;
			FindAngle();
			
		}
		private void FindAngle()
		{
			abs=System.Math.Sqrt(re*re+im*im);
			arg=System.Math.Atan2(im,re);
			// Arguments are kept in [0, 2pi), not (-pi, pi].
			if(arg<0)
				arg+=2*System.Math.PI;
		}
		/// <summary>
		/// Compute a+b
		/// </summary>
		/// <param name="a">a</param>
		/// <param name="b">b</param>
		/// <returns>a+b</returns>
		public static Complex operator +(Complex a,Complex b)
		{
		Complex c=new Complex();
			c.Real =a.Real +b.Real ;
			c.Imaginary =a.Imaginary +b.Imaginary;
			return c;
		}
		/// <summary>
		/// a-b
		/// </summary>
		/// <returns>a-b</returns>
		public static Complex operator -(Complex a,Complex b)
		{
		Complex c=new Complex();
			c.Real =a.Real -b.Real ;
			c.Imaginary =a.Imaginary -b.Imaginary;
			return c;
		}
		/// <summary>
		/// a*b
		/// </summary>
		/// <returns>a*b</returns>
		public static Complex operator *(Complex a,Complex b)
		{
		Complex c=new Complex();
			c.Real =a.Real *b.Real -a.Imaginary *b.Imaginary;
			c.Imaginary =a.Imaginary *b.Real +a.Real *b.Imaginary;
			return c;
		}
		/// <summary>
		/// a/b
		/// </summary>
		/// <returns>a/b</returns>
			public static Complex operator /(Complex a,Complex b)
		{
		Complex c=new Complex();
			// Division by zero gives infinities or NaN, not an exception.
			double mod=b.Real *b.Real +b.Imaginary *b.Imaginary ;
			c.Real =(a.Real *b.Real +a.Imaginary *b.Imaginary)/mod;
			c.Imaginary =(a.Imaginary *b.Real -a.Real *b.Imaginary )/mod;
			return c;
		}
		/// <summary>
		/// a+b
		/// </summary>
		/// <param name="a">complex number</param>
		/// <param name="b">real number</param>
		/// <returns>complex number</returns>
			public static Complex operator +(Complex a,double b)
		{Complex c=new Complex();
			c.Real =a.Real +b;
			c.Imaginary =a.Imaginary ;
			return c;
		}
		/// <summary>
		/// a+b
		/// </summary>
		/// <param name="a">real number</param>
		/// <param name="b">complex number</param>
		/// <returns>complex number</returns>
			public static Complex operator +(double a,Complex b)
		{Complex c=new Complex();
			c.Real =a+b.Real;
			c.Imaginary =b.Imaginary ;
			return c;
		}
		/// <summary>
		/// a-b
		/// </summary>
		/// <param name="a">complex number</param>
		/// <param name="b">real number</param>
			public static Complex operator -(Complex a,double b)
		{Complex c=new Complex();
			c.Real =a.Real-b;
			c.Imaginary =a.Imaginary ;
			return c;
		}
		/// <summary>
		/// a-b
		/// </summary>
		/// <param name="a">real number</param>
		/// <param name="b">complex number</param>
		public static Complex operator -(double a,Complex b)
		{Complex c=new Complex();
			c.Real =a-b.Real;
			c.Imaginary =-b.Imaginary ;
			return c;
		}
		/// <summary>
		/// a*b
		/// </summary>
		/// <param name="x">real number</param>
		/// <param name="a">complex number</param>
		/// <returns>complex number</returns>
			public static Complex operator *(double x,Complex a)
		{
		Complex b=new Complex();
			b.Real =x*a.Real ;
			b.Imaginary =x*a.Imaginary;
			return b;
		}
		/// <summary>
		/// a*b
		/// </summary>
		/// <param name="a">complex number</param>
		/// <param name="x">real number</param>
		/// <returns>complex number</returns>
		public static Complex operator *(Complex a,double x)
		{
			Complex b=new Complex();
			b.Real =x*a.Real ;
			b.Imaginary =x*a.Imaginary;
			return b;
		}
		/// <summary>
		/// a/b
		/// </summary>
		/// <param name="x">real number</param>
		/// <param name="a">complex number</param>
		/// <returns>de complex number</returns>
		public static Complex operator /(double x,Complex a)
		{
		 Complex b=new Complex(x,0);
			 Complex c=b/a;
			return c;
		}
			public static Complex operator /(Complex a,double x)
		{
		 Complex b=new Complex(x,0);
			 Complex c=a/b;
			return c;
		}
			/// <summary>
			/// The complex conjugate of a given complex number
			/// </summary>
			/// <returns>cpmplex Conjugate</returns>
				public static Complex Conjugate(Complex z)
		{
			Complex w=new Complex();
			w.Real =z.Real;w.Imaginary =-z.Imaginary;
			return w;
		}
		/// <summary>
		/// The absolute value of a complex number
		/// </summary>
		/// <param name="z">a complex number</param>
		/// <returns>absolute value</returns>
			public static double Norm(Complex z)
		{
			double res;
			// Scales by the larger part so squaring cannot overflow; for 3 and 4 this gives
			// 4*sqrt(1+0.5625)=5.
			double x=System.Math.Abs(z.Real);
			double y=System.Math.Abs(z.Imaginary);
			if(x==0) res=y;
			else if(y==0) res=x;
			else{
				double temp;
					if(x>y)
				{
					temp=y/x;
					res=x*System.Math.Sqrt(1.0+temp*temp);
				}
				else
				{
					temp=x/y;
					res=y*System.Math.Sqrt(1.0+temp*temp);
				}
				
			}
			return res;
		}
		/// <summary>
		/// The square root of a complex number
		/// </summary>
		/// <param name="z">complex number</param>
		/// <returns>complex number</returns>
		public static Complex Sqrt(Complex z)
		{
			double temp;
			Complex w=new Complex(0,0);
			// Zero is returned early so the ratios below never divide by zero.
			if(z.Real==0.0&&z.Imaginary==0.0)
			{ w.Real=0;w.Imaginary=0;return w;}
			double x=System.Math.Abs(z.Real);
			double y=System.Math.Abs(z.Imaginary);
			if(x>=y)
			{
				
					temp=y/x;
					w.Real=System.Math.Sqrt(x)*System.Math.Sqrt(0.5*(1.0+System.Math.Sqrt(1.0+temp*temp)));
			}
			else
			{
				temp=x/y;
				 w.Real=System.Math.Sqrt(y)*System.Math.Sqrt(0.5*(temp+System.Math.Sqrt(1.0+temp*temp)));
			}
			// Picks the root with non-negative real part; for -4 it gives 0 +I 2.
			if(z.Real>=0.0)
			{
				w.Imaginary =z.Imaginary/(2.0*w.Real);
			}
			else
			{
				 w.Imaginary =(z.Imaginary>=0)?w.Real:-w.Real;
				 w.Real = z.Imaginary/(2.0*w.Imaginary);
			}
			return w;

		}
		/// <summary>
		/// The Unit Imaginary number
		/// </summary>
public static Complex I{get{Complex w=new Complex(0,1);return w;}}
		/// <summary>
		/// Methode used to convert a small complex number to a real number
		/// </summary>
public void Chop()
		{
			// Parts under 1e-10 are set to exact zero.
			if (System.Math.Abs(Real)<0.0000000001) this.Real=0;
			if (System.Math.Abs(Imaginary)<0.0000000001) this.Imaginary =0;
		}
		/// <summary>
		/// Using a string to represent the Complex class type and the contents of the particular object used. 
		/// </summary>
		/// <returns> a string representation of the Complex object: </returns>
		public override string ToString()
		{
			string s=this.Real.ToString();
			// Zero imaginary part prints only the real part.
			if(this.Imaginary==0)
				s=s+"";
			else if(this.Imaginary>0)
				s=s+" +I "+this.Imaginary.ToString();
			else s=s+" -I "+(-this.Imaginary).ToString();
			return s;
		}
	}
}
