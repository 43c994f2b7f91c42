namespace Science.Physics.GeneralPhysics
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// <para>A vector is a property that has magnitude and direction.</para>
	/// </summary>
	public class Vector : Dimension
	{
		/// <summary>
		/// Only the delegate that the chosen constructor sets is non-null, and each Set overload
		/// invokes just its own delegate.
		/// </summary>
		private Vector.Field g;
		private Vector.FunctionOfPosition gp;
		private Vector.FunctionOfTime gt;
		private double x = 0.0d;
		private double y = 0.0d;
		private double z = 0.0d;
		private bool xv = false;
		private bool yv = false;
		private bool zv = false;
		private double sdx = 0.0d;
		private double sdy = 0.0d;
		private double sdz = 0.0d;

		public Vector()
		{
		}

		public delegate Vector Field (Position x, Time t);

		///<summary>
		///<para>This is a vector field which gives a vector when position and time are given.</para>
		///</summary>
		public Vector(Vector.Field f)
		{
			this.g = f;
		}

		public Vector.Field VectorField
		{
			set
			{
				g = value;
			}
			get
			{
				return g;
			}
		}

		public delegate Vector FunctionOfPosition (Position x);

		///<summary>
		///<para>This function gives a vector when position is given.</para>
		///</summary>
		public Vector(Vector.FunctionOfPosition fp)
		{
			this.gp = fp;
		}

		public Vector.FunctionOfPosition VectorFunctionOfPosition
		{
			set
			{
				gp = value;
			}
			get
			{
				return gp;
			}
		}

		public delegate Vector FunctionOfTime (Time t);

		///<summary>
		///<para>This function gives a vector when time is given.</para>
		///</summary>
		public Vector(Vector.FunctionOfTime ft)
		{
			this.gt = ft;
		}

		public Vector.FunctionOfTime VectorFunctionOfTime
		{
			set
			{
				gt = value;
			}
			get
			{
				return gt;
			}
		}

		///<summary>
		/// <para>Set the vector with position and time.</para>
		/// </summary>
		public void Set (Position xx, Time t)
		{
			// Only the components are copied from the returned vector; the standard deviations and
			// the variable flags here stay as they were.
			Vector g = this.g.Invoke(xx, t);

			x = g.X;
			y = g.Y;
			z = g.Z;
		}

		///<summary>
		/// <para>Set the vector with position.</para>
		/// </summary>
		public void Set (Position xx)
		{
			Vector g = this.gp.Invoke(xx);

			x = g.X;
			y = g.Y;
			z = g.Z;
		}

		///<summary>
		/// <para>Set the vector with time.</para>
		/// </summary>
		public void Set (Time t)
		{
			Vector g = this.gt.Invoke(t);

			x = g.X;
			y = g.Y;
			z = g.Z;
		}

		///<summary>
		///<para>This is a method to get the norm (length) of the vector.</para>
		///</summary>
		public double Norm
		{
			get
			{
				// The standard deviations play no part in the norm.
				return Math.Sqrt(X * X + Y * Y + Z * Z);
			}
		}

		///<summary>
		/// <para>This is an x component of a vector.</para>
		///</summary>
		public virtual double X
		{
			set
			{
				x = value;
			}
			get 
			{
				return x;
			}

		}

		///<summary>
		/// <para>This is a y component of a vector.</para>
		///</summary>
		public virtual double Y
		{
			set
			{
				y = value;
			}
			get 
			{
				return y;
			}

		}

		///<summary>
		/// <para>This is a z component of a vector.</para>
		///</summary>
		public virtual double Z
		{
			set
			{
				z = value;
			}
			get 
			{
				return z;
			}

		}

		///<summary>
		///<para>This property gives whether the x component is variable or not.</para>
		///</summary>
		public bool XVariableQ
		{
			set
			{
				xv = value;
			}
			get
			{
				return xv;
			}
		}

		///<summary>
		///<para>This property gives whether the y component is variable or not.</para>
		///</summary>
		public bool YVariableQ
		{
			set
			{
				yv = value;
			}
			get
			{
				return yv;
			}
		}

		///<summary>
		///<para>This property gives whether the z component is variable or not.</para>
		///</summary>
		public bool ZVariableQ
		{
			set
			{
				zv = value;
			}
			get
			{
				return zv;
			}
		}

		///<summary>
		///<para>This is a method to give the standard deviation of the x component of the vector.</para>
		///</summary>
		public double StandardDeviationOfX
		{
			set
			{
				sdx = value;
			}
			get
			{
				return sdx;
			}
		}

		///<summary>
		///<para>This is a method to give the standard deviation of the y component of the vector.</para>
		///</summary>
		public double StandardDeviationOfY
		{
			set
			{
				sdy = value;
			}
			get
			{
				return sdy;
			}
		}

		///<summary>
		///<para>This is a method to give the standard deviation of the z component of the vector.</para>
		///</summary>
		public double StandardDeviationOfZ
		{
			set
			{
				sdz = value;
			}
			get
			{
				return sdz;
			}
		}

		///<summary>
		///<para>This method is the plus operator of two vector objects.</para>
		///</summary>
		public static Vector operator + (Vector a, Vector b)
		{
			// Results of the operators are new vectors with zero standard deviation, default
			// dimensions and no delegates, so uncertainty is not propagated.
			Vector sum = new Vector();
			
			sum.X = a.X + b.X;
			sum.Y = a.Y + b.Y;
			sum.Z = a.Z + b.Z;

			return sum;
		}

		///<summary>
		///<para>This method is the minus operator of two vector objects.</para>
		///</summary>
		public static Vector operator - (Vector a, Vector b)
		{
			Vector sub = new Vector();
			
			sub.X = a.X - b.X;
			sub.Y = a.Y - b.Y;
			sub.Z = a.Z - b.Z;

			return sub;
		}

		///<summary>
		///<para>This method is the inner product operator of two vector objects.</para>
		///</summary>
		public static Scalar operator * (Vector a, Vector b)
		{
			// The dot product returns a Scalar carrying only the magnitude. For example,
			// (1,2,3)·(4,5,6) gives 32.
			Scalar product = new Scalar();

			product.Magnitude = a.X * b.X + a.Y * b.Y + a.Z * b.Z;

			return product;
		}

		///<summary>
		///<para>This method is the outer product operator of two vector objects.</para>
		///</summary>
		public static Vector operator % (Vector a, Vector b)
		{
			// The cross product is right-handed: i % j gives k, and a % b equals -(b % a).
			Vector crossProduct = new Vector();

			crossProduct.X = a.Y * b.Z - a.Z * b.Y;
			crossProduct.Y = a.Z * b.X - a.X * b.Z;
			crossProduct.Z = a.X * b.Y - a.Y * b.X;
	
			return crossProduct;
		}		

		///<summary>
		/// <para>This method is for the multiple of scalar and vector together.</para>
		///</summary>
		public static Vector operator * (Scalar a, Vector b)
		{
			Vector product = new Vector();

			product.X = a.Magnitude * b.X;
			product.Y = a.Magnitude * b.Y;
			product.Z = a.Magnitude * b.Z;

			return product;
		}		
		
		///<summary>
		/// <para>This method is for the multiple of vector and scalar together.</para>
		///</summary>
		public static Vector operator * (Vector b, Scalar a)
		{
			Vector product = new Vector();

			product.X = a.Magnitude * b.X;
			product.Y = a.Magnitude * b.Y;
			product.Z = a.Magnitude * b.Z;

			return product;
		}		

		///<summary>
		/// <para>This method is for the multiple of scalar and vector together.</para>
		///</summary>
		public static Vector operator * (double a, Vector b)
		{
			Vector product = new Vector();

			product.X = a * b.X;
			product.Y = a * b.Y;
			product.Z = a * b.Z;

			return product;
		}
		
		///<summary>
		/// <para>This method is for the multiple of vector and scalar together.</para>
		///</summary>
		public static Vector operator * (Vector b, double a)
		{
			Vector product = new Vector();

			product.X = a * b.X;
			product.Y = a * b.Y;
			product.Z = a * b.Z;

			return product;
		}
		
		///<summary>
		///<para>This method is the overriding of toString() to show the vector in string.</para>
		///</summary>
		public override string ToString()
		{
			string st = "";
			string sts = st;

			st = sts + this.X.ToString() + " +/- " + this.StandardDeviationOfX.ToString() + " i    ";

			// A sign is added only for non-negative components, because ToString of a negative
			// number already starts with "-".
			if (this.Y >= 0) st += " +";

			sts = st;
			st = sts + this.Y.ToString() + " +/- " + this.StandardDeviationOfY.ToString() + " j    ";

			if (this.Z >= 0) st += " +";

			sts = st;
			st = sts + this.Z.ToString() + " +/- " + this.StandardDeviationOfZ.ToString() + " k    ";

			return st;
		}
	}
}
