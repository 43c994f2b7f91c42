namespace Science.Mathematics.Calculus
{
	using System;
	using Science.Mathematics;

	/// <summary>
	/// Provides Vector type.
	/// This class utilizes the Function class.
	/// </summary>
	public class Vector 
	{
		private int s;
		private double[] el;
		private Complex[] cel;
		private Function.DoubleToDoubleA g;
		private Function.DoubleAToDoubleA ga;
		private Function.ComplexToComplexA gc;
		private Function.ComplexAToComplexA gac;

		/// <summary>
		/// Gets or sets the size of this instance.
		/// </summary>
		public int Size
		{
			get
			{
				return s;
			}

			// Setting Size discards existing elements and allocates a new zeroed array of the
			// current type, so ComplexQ must be set before Size.
			set
			{
				s = value;
				if(ctype)
				{
					cel =new Complex[s];
					for(int i=0;i<s;i++)
						cel[i]=new Complex(0.0,0.0);
				}
				else
					el=new double[s];
			}
		}

		/// <summary>
		/// Gets the element of this instance.
		/// </summary>
		public double[] Element
		{
			get
			{
				return el;
			}
		}

		/// <summary>
		/// Gets the element of this instance.
		/// </summary>
		public Complex[] ElementComplex
		{
			get
			{
				return cel;
			}
		}

		/// <summary>
		/// Gets or sets whether this instance is of complex type or not.
		/// </summary>
		public bool ComplexQ
		{
			get
			{
				return ctype;
			}

			set
			{
				// Changing ComplexQ neither converts nor allocates storage; the arrays change only
				// on the next Size assignment.
				ctype=value;
			}
		}
		/// <summary>
		/// Vectors are real unless marked complex.
		/// </summary>
		private bool ctype=false;
		
		/// <summary>
		/// Initializes a new instance of the Vector class.
		/// </summary>
		public Vector()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Vector class.
		/// </summary>
		/// <param name="size">dimensions of vector space.</param>
		public Vector(int size)
		{
			Size=size;
		}

		/// <summary>
		/// Initializes a new instance of the Vector class.
		/// </summary>
		/// <param name="complexQ">whether this instance is of complex type or not.</param>
		/// <param name="size">dimensions of vector space.</param>
		public Vector(bool complexQ, int size)
		{
			ctype=complexQ;
			Size=size;
		}

		/// <summary>
		/// Initializes a new instance of the Vector class.
		/// </summary>
		/// <param name="x">double type array that constitutes element</param>
		public Vector(double[] x)
		{
			// This constructor leaves cel null and ctype false, while the Complex[] constructor
			// leaves el null.
			s=x.Length;
			el=new double[s];
			for(int i=0;i<s;i++)
				el[i]=x[i];
		}

		/// <summary>
		/// Initializes a new instance of the Vector class.
		/// </summary>
		/// <param name="x">complex type array that constitutes element</param>
		public Vector(Complex[] x)
		{
			s=x.Length;
			cel=new Complex[s];
			for(int i=0;i<s;i++)
				cel[i]=new Complex(x[i].Real,x[i].Imaginary);
			ctype=true;
		}

		/// <summary>
		/// Gets or sets a element of double type at specified index.
		/// </summary>
		/// <param name="where">specified index</param>
		public double this[int where]
		{
			get
			{
				return el[where];
			}

			set
			{
				el[where]=value;
			}
		}

		/// <summary>
		/// Gets or sets a element of complex type at specified index.
		/// </summary>
		/// <param name="complexQ">double type or complex type.</param>
		/// <param name="where">specified index</param>
		public Complex this[bool complexQ, int where]
		{
			// The complexQ argument is never read; it only selects this overload instead of the
			// double one.
			get
			{
				return cel[where];
			}

			set
			{
				cel[where]=value;
			}
		}

		/// <summary>
		/// Gets or sets a function of single real variable that maps double to double array.
		/// </summary>
		public Function.DoubleToDoubleA FunctionOfSingleRealVariable
		{
			get
			{
				return g;
			}
			set
			{
				g=value;
			}
		}

		/// <summary>
		/// Gets or sets functions of multi real variable that maps double array to double array.
		/// </summary>
		public Function.DoubleAToDoubleA FunctionOfMultiRealVariable
		{
			get
			{
				return ga;
			}
			
			set
			{
				ga=value;
			}
		}
		
		/// <summary>
		/// Gets or sets functions of single complex variable that maps Complex to Complex array.
		/// </summary>
		public Function.ComplexToComplexA FunctionOfSingleComplexVariable
		{
			get
			{
				return gc;
			}
			
			set
			{
				gc=value;
			}
		}
		
		/// <summary>
		/// Gets or sets functions of multi complex variable that maps Complex array to Complex array.
		/// </summary>
		public Function.ComplexAToComplexA FunctionOfMultiComplexVariable
		{
			get
			{
				return gac;
				}
			
			set
			{
				gac=value;
			}
		}

		/// <summary>
		/// Applyes a function of single real variable to each element.
		/// </summary>
		public void Set(double t)
		{
			// The delegate is called again for every loop test and every element. Its result
			// length must not exceed Size.
			for(int i=0;i<g(t).Length;i++)
				el[i]=g(t)[i];
		}

		/// <summary>
		/// Applyes a function of multi real variable to each element.
		/// </summary>
		public void Set(double[] t)
		{
			for(int i=0;i<ga(t).Length;i++)
				el[i]=ga(t)[i];
		}

		/// <summary>
		/// Applyes a function of single complex variable to each element.
		/// </summary>
		public void Set(Complex t)
		{
			for(int i=0;i<gc(t).Length;i++)
				cel[i]=gc(t)[i];
		}

		/// <summary>
		/// Applyes a function of multi complex variable to each element.
		/// </summary>
		public void Set(Complex[] t)
		{
			for(int i=0;i<gac(t).Length;i++)
				cel[i]=gac(t)[i];
		}

		/// <summary>
		/// Puts a double type number into specified position.
		/// </summary>
		/// <param name="where">specified position</param>
		/// <param name="number">double type number</param>
		public void Set(int where, double number)
		{
			el[where]=number;
		}

		/// <summary>
		/// Puts a complex type number into specified position.
		/// </summary>
		/// <param name="where">specified position</param>
		/// <param name="number">complex type number</param>
		public void Set(int where, Complex number)
		{
			// The parts are copied into the existing element, so the caller's object is not
			// shared.
			cel[where].Real=number.Real;
			cel[where].Imaginary=number.Imaginary;
		}

		/// <summary>
		/// Gets complex conjugated vector of this.
		/// </summary>
		public Vector Conjugate
		{
			get
			{
				Vector result=new Vector(true, Size);
				for(int i=0;i<s;i++)
				{
					// Reads the complex storage only.
					Complex store=new Complex(ElementComplex[i].Real,-ElementComplex[i].Imaginary);
					result.Set(i,store);
				}	
				return result;
			}
		}
		
		/// <summary>
		/// Chops off the element smaller than 1.0e-8.
		/// </summary>
		public void Chop()
		{
			if(ctype)
			{
				for(int i=0;i<s;i++)
				{
					if(cel[i].Real<1.0e-8 && cel[i].Real>-1.0e-8)
						cel[i].Real=0;
					if(cel[i].Imaginary<1.0e-8 && cel[i].Imaginary>-1.0e-8)
						cel[i].Imaginary=0;
				}
			}
			else
			{
				for(int i=0;i<s;i++)
				{
					if(el[i]<1.0e-8 && el[i]>-1.0e-8)
						el[i]=0;
				}
			}
		}
		
		/// <summary>
		/// Gets norm of this instance.
		/// </summary>
		public double Norm
		{
			get
			{
				if(ctype)
				{
					double result=0;
					// Adds the square of Complex.Norm for each element.
					foreach(Complex e in cel)
						result+=Complex.Norm(e)*Complex.Norm(e);
					return Math.Sqrt(result);
				}
				else
				{
					double result=0;
					foreach(double e in el)
						result+=e*e;
					return Math.Sqrt(result);
				}
			}
		}

		/// <summary>
		/// summation operator.
		/// </summary>
		public static Vector operator+(Vector a, Vector b)
		{
			// The result is complex if either operand is, and its size comes from a, so b needs at
			// least a.Size elements.
			bool complexq = a.ComplexQ | b.ComplexQ;
			Vector result = new Vector(complexq,a.Size);
			if(complexq)
			{
				for(int i=0;i<a.Size;i++)
					result[true, i] = (a.ComplexQ ? a[true, i] : new Complex(a[i], 0.0)) + (b.ComplexQ ? b[true, i] : new Complex(b[i], 0.0));
			}
			else
			{
				for(int i=0;i<a.Size;i++)
					result[i] = a[i] + b[i];
			}
			return result;
		}

		/// <summary>
		/// Subtract operator.
		/// </summary>
		public static Vector operator-(Vector a, Vector b)
		{
			bool complexq = a.ComplexQ | b.ComplexQ;
			Vector result = new Vector(complexq,a.Size);
			if(complexq)
			{
				for(int i=0;i<a.Size;i++)
					result[true, i] = (a.ComplexQ ? a[true, i] : new Complex(a[i], 0.0)) - (b.ComplexQ ? b[true, i] : new Complex(b[i], 0.0));
			}
			else
			{
				for(int i=0;i<a.Size;i++)
					result[i] = a[i] - b[i];
			}
			return result;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Vector operator*(double a, Vector b)
		{
			Vector result=new Vector(b.ComplexQ,b.Size);
			if(b.ComplexQ)
			{
				for(int i=0;i<b.Size;i++)
					result[true,i]=a*b[true,i];
			}
			else
			{
				for(int i=0;i<b.Size;i++)
					result[i]=a*b[i];
			}
			return result;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Vector operator*(Vector b, double a)
		{
			return a*b;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Vector operator*(Complex a, Vector b)
		{
			// A Complex scalar always gives a complex result, even when the vector is real.
			Vector result=new Vector(true,b.Size);
			if(b.ComplexQ)
			{
				for(int i=0;i<b.Size;i++)
					result[true,i]=a*b[true,i];
			}
			else
			{
				for(int i=0;i<b.Size;i++)
					result[true,i]=a*b[i];
			}
			return result;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Vector operator*(Vector b,Complex a)
		{
			return a*b;
		}
	}
}
