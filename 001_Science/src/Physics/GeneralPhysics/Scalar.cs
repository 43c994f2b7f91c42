namespace Science.Physics.GeneralPhysics
{
	using System.Windows.Forms;

	/// <summary>
	/// <para>This is a scalar that has no direction and only a magnitude.</para>
	/// </summary>
	public class Scalar : Dimension
	{
		/// <summary>
		/// Only the delegate that the chosen constructor sets is non-null; calling a Set overload
		/// whose delegate was never set dereferences null.
		/// </summary>
		private Scalar.Field g;
		private Scalar.FunctionOfPosition gp;
		private Scalar.FunctionOfTime gt;
		private double magnitude = 0.0d;
		private double sd = 0.0d;
		private bool v = false;

		public Scalar()
		{
		}

		public delegate Scalar Field (Position x, Time t);
		///<summary>
		///<para>This is a scalar field which gives a scalar when position and time are given.</para>
		///</summary>
		public Scalar(Scalar.Field f)
		{
			this.g = f;
		}

		public Scalar.Field ScalarField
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

		public delegate Scalar FunctionOfPosition (Position x);

		///<summary>
		///<para>This is a function to give a scalar when position is given.</para>
		///</summary>
		public Scalar(Scalar.FunctionOfPosition fp)
		{
			this.gp = fp;
		}

		public Scalar.FunctionOfPosition ScalarFunctionOfPosition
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

		public delegate Scalar FunctionOfTime (Time t);
		///<summary>
		///<para>This is a function to give a scalar when time is given.</para>
		///</summary>
		public Scalar(Scalar.FunctionOfTime ft)
		{
			this.gt = ft;
		}

		public Scalar.FunctionOfTime ScalarFunctionOfTime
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
		/// <para>To set the value of a magnitude with position and time.</para>
		/// </summary>
		public void Set(Position x, Time t)
		{
			// Only the magnitude is taken from the delegate's result; its standard deviation is
			// dropped.
			this.magnitude = g.Invoke(x, t).Magnitude;
		}

		///<summary>
		/// <para>To set the value of a magnitude with position.</para>
		/// </summary>
		public void Set(Position x)
		{
			this.magnitude = gp.Invoke(x).Magnitude;
		}

		///<summary>
		/// <para>To set the value of a magnitude with time.</para>
		/// </summary>
		public void Set(Time t)
		{
			this.magnitude = gt.Invoke(t).Magnitude;
		}

		/// <summary>
		/// This flag marks the scalar as the unknown in solvers such as
		/// Fluid.SolveBernoulliEquation.
		/// </summary>
		public bool VariableQ
		{
			set
			{
				v = value;
			}
			get
			{
				return v;
			}
		}

		public double Magnitude
		{
			set
			{
				magnitude = value;
			}
			get
			{
				return magnitude;
			}
		}

		public double StandardDeviation
		{
			set
			{
				sd = value;
			}
			get
			{
				return sd;
			}
		}

		///<summary>
		///<para>This method is the plus operator of two scalar objects.</para>
		///</summary>
		public static Scalar operator + (Scalar a, Scalar b)
		{
			// Each operator returns a new Scalar with zero standard deviation, so uncertainty is
			// not propagated.
			Scalar sum = new Scalar();

			sum.Magnitude = a.Magnitude + b.Magnitude;

			return sum;
		}

		///<summary>
		///<para>This method is the minus operator of two scalar objects.</para>
		///</summary>
		public static Scalar operator - (Scalar a, Scalar b)
		{
			Scalar sub = new Scalar();

			sub.Magnitude = a.Magnitude - b.Magnitude;

			return sub;
		}

		///<summary>
		///<para>This method is the multiple operator of two scalar objects.</para>
		///</summary>
		public static Scalar operator * (Scalar a, Scalar b)
		{
			Scalar product = new Scalar();

			product.Magnitude = a.Magnitude * b.Magnitude;

			return product;
		}

		///<summary>
		///<para>This method is the division operator of two scalar objects.</para>
		///</summary>
		public static Scalar operator / (Scalar a, Scalar b)
		{
			Scalar quotient = new Scalar();

			// Division by a zero magnitude follows double rules and gives infinity or NaN, not an
			// exception.
			quotient.Magnitude = a.Magnitude / b.Magnitude;

			return quotient;
		}

		///<summary>
		/// <para>This method is for the multiple of double and scalar together.</para>
		///</summary>
		public static Scalar operator * (double a, Scalar b)
		{
			Scalar product = new Scalar();

			product.Magnitude = a * b.Magnitude;

			return product;
		}

		///<summary>
		/// <para>This method is for the division of scalar by double.</para>
		///</summary>
		public static Scalar operator / (Scalar a, double b)
		{
			Scalar quotient = new Scalar();

			quotient.Magnitude = a.Magnitude / b;

			return quotient;
		}

		///<summary>
		/// <para>This method is for the multiple of scalar by double together.</para>
		///</summary>
		public static Scalar operator * (Scalar a, double b)
		{
			Scalar product = new Scalar();

			product.Magnitude = a.Magnitude * b;

			return product;
		}

		///<summary>
		/// <para>This method is for the division of double by scalar.</para>
		///</summary>
		public static Scalar operator / (double a, Scalar b)
		{
			Scalar quotient = new Scalar();

			quotient.Magnitude = a / b.Magnitude;

			return quotient;
		}

		///<summary>
		///<para>This method is the overriding of toString() to show the scalar in string.</para>
		///</summary>
		public override string ToString()
		{
			string answer = "";

			answer = answer + this.Magnitude.ToString() + " +/- "
				+ this.StandardDeviation.ToString() + "  ";

			return answer;
		}
	}
}
