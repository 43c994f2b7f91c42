namespace Science.Mathematics.LinearAlgebra
{
	public class VectorSpace
	{
		private int d=0;
		private Vector[] v;
		public VectorSpace()
		{
		}
		public VectorSpace(int dimension)
		{
			d=dimension;
		}

		public VectorSpace(Vector[] basis)
		{
			d=basis.Length;
			v=basis;
		}

		public int Dimension
		{
			get{return d;}
			set{d=value;}
		}

		public Vector[] Basis
		{
			get{return v;}
			set{v=value;}
		}

		/// <summary>
		/// Prints one row per coordinate, with each basis vector as a column. Basis must be set and
		/// hold at least one vector.
		/// </summary>
		public override string ToString()
		{
			string s="";
			for(int i=0;i<this.Basis[0].Size;i++)
			{
				for(int j=0;j<this.Basis.Length;j++)
					s+=this.Basis[j][i].ToString()+ "     ";
				s+= "\r\n";
			}
			s+="\r\n";
			return s;
		}
	}
}
