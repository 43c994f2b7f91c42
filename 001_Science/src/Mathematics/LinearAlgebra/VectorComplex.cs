using System;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Vector with complex components.
	/// </summary>
	public class VectorComplex
	{
		private int s;
		private Complex[] el;

		public int Size
		{
			get { return s; }
		}

		/// <summary>
		/// Vector of the given dimension; every component is a zero Complex object of its own, so
		/// callers may set Real and Imaginary in place.
		/// </summary>
		public VectorComplex(int dimension)
		{
			s = dimension;
			el = new Complex[s];
			for(int i = 0;i < s;i++) el[i] = new Complex(0.0, 0.0);
		}

		public Complex this[int where]
		{
			get{ return el[where]; }
			set{ el[where] = value; }
		}

		/// <summary>
		/// Complex inner product: the sum of conj(v1[i]) * v2[i].
		/// </summary>
		public static Complex operator ^ (VectorComplex v1, VectorComplex v2)
		{
			Complex sum = new Complex(0.0, 0.0);
			for(int i = 0;i < v1.Size;i++)
				sum += Complex.Conjugate(v1[i]) * v2[i];
			return sum;
		}

		/// <summary>
		/// One component a line.
		/// </summary>
		public override string ToString()
		{
			string str = "";
			for(int k = 0;k < s;k++)
				str = String.Concat(str, el[k].ToString(), "\r\n");
			return str;
		}
	}
}
