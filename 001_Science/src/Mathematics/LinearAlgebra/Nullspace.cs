using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
	/// <summary>
	/// Summary description for Nullspace.cs
	/// Solves A x = 0; the special solutions form the basis of the nullspace.
	/// </summary>
	public class Nullspace : VectorSpace
	{
		Matrix AA;		// n x m matrix
		Vector[] s;	// solution
		int nofpivot;	// no of pivot
		bool[] pivot;	// true : pivot column, false : free column
		int[] pivotrow;	// pivot row
        
		public Nullspace(Matrix A)
		{
			AA=A;
			FindSolution();
			Basis=s;
			// Dimension is the number of free columns, n - r.
			Dimension=AA.SizeOfColumn-nofpivot;
		}

		// Null space is a vector space, whose basis defines the vector space.
		public Matrix NullspaceMatrix // read property.
		{
			get { Matrix sNew=new Matrix(s); return sNew; }
		}

		// True for each pivot column.
		public bool[] PivotColumnQ // read property.
		{
			get { return pivot; }
		}

		// Pivot row of each pivot column.
		public int[] PivotRow // read property.
		{
			get { return pivotrow; }
		}

		/// <summary>
		/// Reads pivots off the reduced row echelon form and builds one special solution per free
		/// column.
		/// </summary>
		private void FindSolution()
		{
			FactorizationEAeqR factorR=new FactorizationEAeqR(AA);
			factorR.Compute(); // fill in matrix of FatorizationEAeqR.

			nofpivot=0;
			pivot=new bool[AA.SizeOfColumn]; 
			pivotrow=new int[AA.SizeOfColumn];

			// count the number of pivot
			int i=0;
			while(i<AA.SizeOfRow) // for each row
			{
				for(int j=0;j<AA.SizeOfColumn;j++)
					if(factorR.ReducedRowEchelonForm[i,j]>1e-12) // not 0
					{
						nofpivot++;
						pivot[j]= true; // pivot[j] also indicates that pivot row number of j column is i.
						pivotrow[j]=i;
						break;
					}
				i++;
			}

			// With no free columns the basis holds a single zero vector, although Dimension is 0.
			if (AA.SizeOfColumn == nofpivot) 
			{
				s=new Vector[1];
				s[0]=new Vector(AA.SizeOfColumn); // zero vector
			} 
			else 
			{
				s=new Vector[AA.SizeOfColumn-nofpivot]; // n-r special solutions
				int count=0;
				for (int j=0;j<AA.SizeOfColumn;j++) 
				{
					if(!pivot[j]) // if free column j, then solve the homogeneous solution.
					{
						double[] x=new double[AA.SizeOfColumn];
						// Free variable set to 1, other free ones 0; each pivot variable is then
						// minus its RREF entry in column j.
						x[j]=1; // set free v.
						for(int i1=0;i1<AA.SizeOfColumn;i1++) // Solving homo solution.
						{
							if(pivot[i1]) // set pivot v. = -RREF * eneumeration v.
							{
								x[i1]=-factorR.ReducedRowEchelonForm[pivotrow[i1],j];
							}
						}
						s[count]=new Vector(x);
						count++;
					} 
				}
			}
		}

		/// <summary>
		/// x must hold one weight per basis vector, and Basis must have at least one vector.
		/// </summary>
		public Vector LinearCombination(double[] x) // weighted sum of the basis vectors
		{
			Vector v=new Vector(Basis[0].Size);
			for(int i=0;i<x.Length;i++)
				v+=(x[i]*Basis[i]);
			return v;
		}
	}
}
