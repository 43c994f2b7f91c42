using System;

namespace Science.Mathematics.PeldaRa3
{
	/// <summary>
	/// Complex number handling.
	/// </summary>
	public class Complex 
	{
		/// <summary>
		/// real part, xx real
		/// </summary>
		private double re;
		public double Real
		{
			get { return re; }
            // Every setter of a part recomputes abs and arg, so the cached polar form always
            // follows re and im.
            set {
                re = value;
                this.FindAngle();
            }
		}
		/// <summary>
		/// imaginary part, yy imaginary
		/// </summary>
		private double im;
		public double Imaginary
		{
			get { return im; }
			set { 
				im = value;
				this.FindAngle();	
			}
		}
		/// <summary>
		/// absolute value of complex
		/// </summary>
		private double abs;
		public double Abs
		{
			get 
            {
				this.FindAngle();
				return abs; 
			}
            set {
                // Keeps the current angle and rescales the magnitude; for a zero number Atan2
                // gives angle 0, so the result lies on the positive real axis.
                double angle = this.Arg;
                abs = value;
                re = abs * Math.Cos(angle);
                im = abs * Math.Sin(angle);
            }
		}
		/// <summary>
		/// argument angle of complex (phase shift), phase
		/// rotation of vector to positive from 0 - yy, angle
		/// </summary>
		private double arg;
		public double Arg
		{
			get 
            {
				this.FindAngle();
				return arg;
			}
            // Uses the cached abs; the Cartesian parts are rebuilt from it.
            set {
                arg = value;
                re = abs*Math.Cos(arg);
                im = abs*Math.Sin(arg);
            }
		}
		/// <summary>
		/// constructor assigning 0 for real (re) and imaginary (im) parts
		/// </summary>
        public Complex() 
        {
        }
		/// <summary>
		/// constructor assigning x value for real and y value for
		/// imaginary parts of complex variable
		/// </summary>
		/// <param name="x">real x value</param>
		/// <param name="y">imaginary y value</param>
        public Complex(double x, double y) 
		{ 
			re = x; 
			im = y; 
			this.FindAngle();
		}

		private void FindAngle()
		{
			abs = Math.Sqrt(re*re + im*im);
			arg = Math.Atan2(im, re);
			// arg is kept in [0, 2π) instead of the (-π, π] range that Atan2 returns.
			if (arg < 0.0)
				arg += 2.0*Math.PI;
		}

		/// <summary>
		/// addition of complex numbers, c3 = c1 + c2
		/// </summary>
		/// <param name="a">complex number</param>
		/// <param name="b">complex number</param>
        public static Complex operator+(Complex a, Complex b)
        {
            Complex c = new Complex();
			// Each setter recomputes the polar form, so one operator costs two Sqrt/Atan2 calls.
			c.Real = a.Real + b.Real;
			c.Imaginary = a.Imaginary + b.Imaginary;
            return c;
        }

        /// <summary>
        /// addition of a complex number to a real number, c3 = c1 + x2
        /// </summary>
        /// <param name="a">complex number</param>
        /// <param name="b">double number</param>
        public static Complex operator +(Complex a, double b)
        {
            Complex c = new Complex();
            c.Real = a.Real + b;
            c.Imaginary = a.Imaginary;
            return c;
        }

        /// <summary>
        /// addition of real number to a complex number, c3 = x1 + c2
        /// </summary>
        /// <param name="a">double number</param>
        /// <param name="b">complex number</param>
        public static Complex operator +(double a, Complex b)
        {
            Complex c = new Complex();
            c.Real = a + b.Real;
            c.Imaginary = b.Imaginary;
            return c;
        }

        /// <summary>
        /// subtraction of complex numbers, c3 = c1 - c2
        /// </summary>
        /// <param name="a">complex number</param>
        /// <param name="b">complex number</param>
        public static Complex operator-(Complex a, Complex b)
        {
            Complex c = new Complex();
			c.Real = a.Real - b.Real;
			c.Imaginary = a.Imaginary - b.Imaginary;
            return c;
        }


        /// <summary>
        /// subtraction of real number from complex number, c3 = c1 - x2
        /// </summary>
        /// <param name="a">complex number</param>
        /// <param name="b">double number</param>
        public static Complex operator -(Complex a, double b)
        {
            Complex c = new Complex();
            c.Real = a.Real - b;
            c.Imaginary = a.Imaginary;
            return c;
        }

        /// <summary>
        /// subtraction of complex number from real number, c3 = x1 - c2
        /// </summary>
        /// <param name="a">double number</param>
        /// <param name="b">complex number</param>
        public static Complex operator -(double a, Complex b)
        {
            Complex c = new Complex();
            c.Real = a - b.Real;
            c.Imaginary = - b.Imaginary;
            return c;
        }

        /// <summary>
        /// product of complex numbers, c3 = c1 * c2
        /// </summary>
        /// <param name="a">complex number</param>
        /// <param name="b">complex number</param>
		public static Complex operator*(Complex a, Complex b)
		{
			Complex c = new Complex();
			c.Real = a.Real*b.Real - a.Imaginary * b.Imaginary;
			c.Imaginary = a.Imaginary*b.Real + a.Real*b.Imaginary;
			return c;
		}

        /// <summary>
        /// product of real number with complex number, c3 = x1 * c2.
        /// </summary>
        /// <param name="x">double number</param>
        /// <param name="a">complex number</param>
        public static Complex operator *(double x, Complex a)
        {
            Complex c = new Complex();
            c.Real = x * a.Real;
            c.Imaginary = x * a.Imaginary;
            return c;
        }

        /// <summary>
        /// product of complex number with real number, c3 = c1 * x2.
        /// </summary>
        /// <param name="a">complex number</param>
        /// <param name="x">double number</param>
        public static Complex operator *(Complex a, double x)
        {
            Complex c = new Complex();
            c.Real = x * a.Real;
            c.Imaginary = x * a.Imaginary;
            return c;
        }

		/// <summary>
        /// division of complex numbers, c3 = c1 / c2
		/// </summary>
		/// <param name="a">complex number</param>
		/// <param name="b">complex number</param>
        public static Complex operator/(Complex a, Complex b) 
        {
            Complex c = new Complex();
	        // r is |b|², so division by a zero complex number gives NaN or infinity parts, not an
	        // exception.
	        double r = b.Real*b.Real + b.Imaginary*b.Imaginary;
            c.Real = (a.Real*b.Real + a.Imaginary*b.Imaginary)/r;
	        c.Imaginary = (a.Imaginary*b.Real - a.Real*b.Imaginary)/r;
            return c;
        }

        /// <summary>
        /// division of complex number by real number, c2 = c1 / x2
        /// </summary>
        /// <param name="a">complex number</param>
        /// <param name="b">double number</param>
        public static Complex operator/(Complex a, double b) 
        {
            Complex c = new Complex();
            c.Real = a.Real / b;
            c.Imaginary = a.Imaginary / b;
            return c;
        }

        /// <summary>
        /// division of real number by complex number, c2 = x1 / c2
        /// </summary>
        /// <param name="a">double number</param>
        /// <param name="b">complex number</param>
        public static Complex operator /(double a, Complex b)
        {
            Complex c = new Complex();
	        double r = b.Real * b.Real + b.Imaginary * b.Imaginary;
	        c.Real = a * b.Real / r;
	        c.Imaginary = - a * b.Imaginary / r;
            return c;
        }

		/// <summary>
		/// complex conjugate
		/// </summary>
		public static Complex Conjugate(Complex z) 
		{
	        Complex conjz = new Complex();

	        conjz.Real = z.Real;
	        conjz.Imaginary = - z.Imaginary;
	        return conjz;
		}

		/// <summary>
		/// norm or magnitude of the complex number
		/// </summary>
		public static double Norm(Complex z) 
		{
            double r, x, y;

            x = Math.Abs(z.Real);
            y = Math.Abs(z.Imaginary);
            // Scaling by the larger component avoids overflow in re*re + im*im. Example: (3,4)
            // gives q = 0.75 and r = 4*sqrt(1.5625) = 5.
            if (x == 0.0)
                r = y;
            else if (y == 0.0)
                r = x;
            else
            {
				double q;
                if (x > y) 
				{
                    q = y / x;
                    r = x * Math.Sqrt(1.0 + q * q);
                }
                else 
				{
                    q = x / y;
                    r = y * Math.Sqrt(1.0 + q * q);
                }
            }
            return r;
        }
		
		/// <summary>
		/// squareroot of a complex number
		/// </summary>
		public static Complex Sqrt(Complex z) 
		{
    	    Complex sq = new Complex(0.0, 0.0);

			if (z.Real == 0.0 && z.Imaginary == 0.0) 
			{
				sq.Real = 0.0; 
				sq.Imaginary = 0.0;
				return sq;
			}

	        double r = Math.Abs(z.Real);
	        double i = Math.Abs(z.Imaginary);

			double w, x;
	        if (r >= i) 
			{
		        x = i / r;
		        // This is the standard overflow-safe way to compute sqrt((|re| + |z|)/2).
		        w = Math.Sqrt(r) * Math.Sqrt(0.5*(1.0+Math.Sqrt(1.0+x*x)));
	        } 
			else 
			{
		        x = r / i;
		        w = Math.Sqrt(i) * Math.Sqrt(0.5*(x+Math.Sqrt(1.0+x*x)));
	        }

	        // The root is chosen with a non-negative real part, the principal branch.
	        if (z.Real >= 0.0)
	        {
		        sq.Real = w;           
				sq.Imaginary = z.Imaginary/(2.0*w);
	        }
	        else 
	        {
		        // For a negative real part, the imaginary part takes the sign of z's imaginary
		        // part; (-4,0) gives (0,2).
		        sq.Imaginary = (z.Imaginary >= 0) ? w : -w;
		        sq.Real = z.Imaginary/(2.0*sq.Imaginary);
	        }
	        
			return sq;
		}
		
	}
}
