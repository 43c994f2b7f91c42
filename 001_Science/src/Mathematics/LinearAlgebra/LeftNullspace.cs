/*
 * Builds a basis for the left nullspace of A, the vectors y with yᵀA = 0, from columns of the
 * nullspace matrix of A transpose; LinearCombination sums coefficients times basis vectors.
 */
namespace Science.Mathematics.LinearAlgebra
{
	public class LeftNullspace: VectorSpace
	{
		// The left nullspace vectors are the nullspace of A transpose.
		public LeftNullspace(Matrix A)
		{	
			Vector[] v;
			// With full row rank, Dimension is 0 and Basis keeps one vector of length SizeOfRow,
			// so Basis[0].Size still works.
			if(A.SizeOfRow==A.Rank)
			{
				v=new Vector[1];
				v[0]=new Vector(A.SizeOfRow);
				Basis=v;
				Dimension=0;
			}
			else
			{	
				Dimension=A.SizeOfRow-A.Rank;
				v=new Vector[Dimension];
				Nullspace n=new Nullspace(A.Transpose);
				for(int i=0;i<v.Length;i++)
				{
					v[i]=new Vector(A.SizeOfRow);
					for(int j=0;j<A.SizeOfRow;j++)
					{ v[i][j]=n.NullspaceMatrix[j,i];}
				}
				Basis=v;
			}
		}

		public Vector LinearCombination(double[] x)
		{
			Vector v=new Vector(Basis[0].Size);
			for(int i=0;i<x.Length;i++)
				v=v+x[i]*Basis[i];
			return v;
		}

	}
}
