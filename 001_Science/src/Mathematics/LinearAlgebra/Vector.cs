/*
 * Holds a fixed-size array of doubles. It supports element access, the Euclidean norm, scalar
 * products, sums, differences, dot products and three-dimensional cross products, zeroing of tiny
 * entries, and a string form with one entry per line. The operators return new Vectors; only Chop
 * and the indexer setter change a vector in place.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// 1次元の配列(ベクトル)を実装します。
	/// </summary>
	public class Vector
	{
		private int s;
		private double[] el;

		public int Size 
		{ 
			get { return s; } 
		}

		/// <summary>
		/// データの個数がdimensionであり、成分が0のベクトルを作成します。
		/// </summary>
		/// <param name="dimension">次元数</param>
		public Vector(int dimension)
		{
			s = dimension;
			el = new double[s];
		}

		/// <summary>
		/// 成分がdouble値xのVectorを作成します。
		/// </summary>
		/// <param name="x">成分</param>
		public Vector(double[] x)
		{
			// The array is copied element by element, so later changes to x do not reach the
			// vector.
			s = x.Length;
			el = new double[s];
			for(int i = 0;i < s;i++) el[i] = x[i];
		}

		/// <summary>
		/// ベクトルの値を参照します。
		/// </summary>
		public double this[int where]
		{
			get{ return el[where]; }
			set{ el[where] = value; }
		}

		/// <summary>
		/// ノルムを与えます。
		/// </summary>
		public double Norm
		{
			get
			{
				double sum = 0.0,d;
				// Sums the squares of the entries; for (3, 4) the sum is 25 and the norm is 5. The
				// assignment d=x lets d serve as the second factor.
				foreach(double x in el) sum += (d=x)*d;
				return Math.Sqrt(sum);
			}
		}

		/// <summary>
		/// ベクトルの長さ（ノルム）
		/// </summary>
		public double Length { get{ return this.Norm; } }

		/// <summary>
		/// double * Vector
		/// </summary>
		public static Vector operator * (double x, Vector v)
		{
			Vector w = new Vector(v.Size);
			for(int i = 0;i < v.Size;i++) w[i] = x*v[i];
			return w;
		}

		/// <summary>
		/// Vector * double
		/// </summary>
		public static Vector operator * (Vector v, double x)
		{
			return x * v;
		}

		/// <summary>
		/// Vector + Vector
		/// </summary>
		public static Vector operator + (Vector v1, Vector v2)
		{
			// The result takes v1's size and v2 is indexed the same way, so v2 needs at least that
			// many entries; any extra entries are ignored.
			Vector w = new Vector(v1.Size);
			for(int i = 0;i < v1.Size;i++) 
				w[i] = v1[i] + v2[i];
			return w;
		}

		/// <summary>
		/// Vector - Vector
		/// </summary>
		public static Vector operator - (Vector v1, Vector v2)
		{
			Vector w = new Vector(v1.Size);
			for(int i = 0;i < v1.Size;i++) 
				w[i] = v1[i] - v2[i];
			return w;
		}

		/// <summary>
		/// ユークリッドスカラー積
		/// </summary>
		public static double operator * (Vector v1, Vector v2)
		{
			// Sums over v1's length only; (1,2,3)·(4,5,6) = 4+10+18 = 32.
			double sum = 0.0;
			for(int i = 0;i < v1.Size;i++) 
				sum += v1[i] * v2[i];
			return sum;
		}

		/// <summary>
		/// 3次元ベクトルの外積
		/// </summary>
		public static Vector operator % (Vector v1, Vector v2)
		{
			// Reads only indices 0 to 2 of each operand; (1,0,0)%(0,1,0) gives (0,0,1).
			Vector w = new Vector(3);
			w[0] = v1[1] * v2[2] - v1[2] * v2[1];
			w[1] = v1[2] * v2[0] - v1[0] * v2[2];
			w[2] = v1[0] * v2[1] - v1[1] * v2[0];
			return w;
		}

		/// <summary>
		/// 小さな成分を消去します。
		/// </summary>
		public void Chop()
		{
			// Entries strictly between -1e-8 and 1e-8 become 0.0; values of exactly ±1e-8 are
			// kept.
			for(int i = 0;i < s;i++)
				if(el[i]<1e-8 && el[i]>-1e-8) el[i] = 0.0;
		}

		/// <summary>
		/// 文字列化
		/// </summary>
		/// <returns>成分を1行ずつ表示します。</returns>
		public override string ToString()
		{
			string s="";
			for(int k=0;k<this.Size;k++) 
			{
				s = String.Concat(s,this[k].ToString(),"\r\n");
			}
			return s;
		}
	}
}
