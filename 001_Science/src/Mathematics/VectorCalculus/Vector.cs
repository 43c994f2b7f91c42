using System;

namespace Science.Mathematics.VectorCalculus
{
	/// <summary>
	/// "Vector" class - represents a vector of dimension n, the base of Velocity, Acceleration and UnitVector.
	/// </summary>
	public class Vector
	{
		/// <summary>
		/// The components.
		/// </summary>
		protected double[] el;

		/// <summary>
		/// A three dimensional zero vector.
		/// </summary>
		public Vector() : this(3)
		{
		}

		/// <summary>
		/// A zero vector of the given dimension.
		/// </summary>
		public Vector(int dimension)
		{
			el = new double[dimension];
		}

		/// <summary>
		/// A vector with the given components (copied).
		/// </summary>
		public Vector(double[] x)
		{
			el = new double[x.Length];
			for(int i = 0; i < x.Length; i++) el[i] = x[i];
		}

		/// <summary>
		/// The position vector of a point.
		/// </summary>
		public Vector(Point p) : this(p.Coordinate)
		{
		}

		/// <summary>
		/// The vector from the point "from" to the point "to".
		/// </summary>
		public Vector(Point from, Point to)
		{
			el = new double[from.Coordinate.Length];
			for(int i = 0; i < el.Length; i++) el[i] = to[i] - from[i];
		}

		/// <summary>
		/// The dimension of the vector.
		/// </summary>
		public int Dimension
		{
			get { return el.Length; }
		}

		/// <summary>
		/// Gets or sets a component.
		/// </summary>
		public double this[int where]
		{
			get { return el[where]; }
			set { el[where] = value; }
		}

		/// <summary>
		/// The Euclidean norm.
		/// </summary>
		public double Norm
		{
			get
			{
				double sum = 0.0;
				foreach(double x in el) sum += x * x;
				return Math.Sqrt(sum);
			}
		}

		/// <summary>
		/// The length (Euclidean norm) of the vector.
		/// </summary>
		public double Length
		{
			get { return Norm; }
		}

		/// <summary>
		/// The orthogonal projection of this vector onto the vector v: (this·v / v·v) v.
		/// </summary>
		public Vector OrthogonalProjection(Vector v)
		{
			return ((this * v) / (v * v)) * v;
		}

		public static Vector operator + (Vector v1, Vector v2)
		{
			Vector w = new Vector(v1.Dimension);
			for(int i = 0; i < v1.Dimension; i++) w[i] = v1[i] + v2[i];
			return w;
		}

		public static Vector operator - (Vector v1, Vector v2)
		{
			Vector w = new Vector(v1.Dimension);
			for(int i = 0; i < v1.Dimension; i++) w[i] = v1[i] - v2[i];
			return w;
		}

		public static Vector operator * (double x, Vector v)
		{
			Vector w = new Vector(v.Dimension);
			for(int i = 0; i < v.Dimension; i++) w[i] = x * v[i];
			return w;
		}

		/// <summary>
		/// The dot product.
		/// </summary>
		public static double operator * (Vector v1, Vector v2)
		{
			double sum = 0.0;
			for(int i = 0; i < v1.Dimension; i++) sum += v1[i] * v2[i];
			return sum;
		}

		/// <summary>
		/// The product of a matrix and a column vector.
		/// </summary>
		public static Vector operator * (LinearAlgebra.Matrix a, Vector v)
		{
			Vector w = new Vector(a.SizeOfRow);
			for(int i = 0; i < a.SizeOfRow; i++)
				for(int j = 0; j < a.SizeOfColumn; j++) w[i] += a[i, j] * v[j];
			return w;
		}

		/// <summary>
		/// The cross product of two three dimensional vectors.
		/// </summary>
		public static Vector operator % (Vector v1, Vector v2)
		{
			Vector w = new Vector(3);
			w[0] = v1[1] * v2[2] - v1[2] * v2[1];
			w[1] = v1[2] * v2[0] - v1[0] * v2[2];
			w[2] = v1[0] * v2[1] - v1[1] * v2[0];
			return w;
		}
	}
} // End of namespace Science.Mathematics.VectorCalculus
