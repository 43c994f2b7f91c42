/*
 * Builds a basis for the row space of A from the transposed matrix and its Nullspace pivot flags,
 * and combines rows of A with given weights.
 */
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
   public class RowSpace:VectorSpace
    {
        Matrix At;
       public RowSpace (Matrix A)
        {
            At = A.Transpose;
            Nullspace nu = new Nullspace(At);
            Dimension = A.Rank;
            Vector[] basis = new Vector[Dimension];
            int basis_number = 0;
            for (int i = 0; i < At.SizeOfColumn; i++) 
            {
                // Each pivot column of At is a row of A; the number of true flags must equal
                // A.Rank to fill basis exactly.
                if(nu.PivotColumnQ[i])
                {
                    basis[basis_number] = new Vector(At.SizeOfRow);
                    for (int j = 0; j < At .SizeOfRow ; j++)
                    {
                        basis[basis_number][j] = At[j, i];
                    }
                    basis_number++;
                }

            }
            Basis = basis;
        }
       /// <summary>
       /// At * x sums every row of A, not only basis rows, weighted by x, so x needs one entry per
       /// row of A.
       /// </summary>
       public Vector LinearCombination(double[] x)
       {
           Vector b = new Vector(x);
           Vector c = At * b;
           return c;
       }
    }
}
