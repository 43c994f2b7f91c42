/*
 * Checks matrix factorizations and derived quantities on small matrices with known exact answers.
 * It covers LU solving and determinants, the inverse, the pseudoinverse and the SVD, rank, reduced
 * row echelon form, the subspaces, and symmetric eigen decomposition. Most checks rebuild the
 * input from the computed factors, or compare entry by entry to 10 or 12 places. AssertMatrix
 * checks the shape first, so its loops stay inside both arrays.
 */
using System;
using System.Linq;
using Science.Mathematics.LinearAlgebra;
using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using Xunit;

namespace Science.Tests
{
   public class LinearAlgebraTests
   {
      private static void AssertMatrix( double[,] expected, Matrix actual )
      {
         Assert.Equal( expected.GetLength( 0 ), actual.SizeOfRow );
         Assert.Equal( expected.GetLength( 1 ), actual.SizeOfColumn );
         for( int i = 0; i < actual.SizeOfRow; i++ )
            for( int j = 0; j < actual.SizeOfColumn; j++ )
               Assert.Equal( expected[i, j], actual[i, j], 10 );
      }

      [Fact]
      public void SolreNixPaEqualsLuExamplePrintsLUPAndBothProducts()
      {
         object example = Examples.Program.Create( "SolreNix.Chapter02.Section7.ExampleB" );
         string result = (string)Examples.Program.Run( example );
         // Every printed token is parsed as a number. The output must therefore hold only the 45
         // entries of five 3x3 matrices in row order, and the count check below catches any extra
         // or missing value.
         double[] printed = result.Split( new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries )
            .Select( double.Parse ).ToArray();
         // L*U and P*A must print the same rows; for example, 0.2 (5, 6, 3) + (0, 2.8, 4.4) = (1,
         // 4, 5).
         double[] expected =
         {
            1, 0, 0, 0.2, 1, 0, 0.8, -1, 1,   // L
            5, 6, 3, 0, 2.8, 4.4, 0, 0, 8,    // U
            0, 0, 1, 1, 0, 0, 0, 1, 0,        // P
            5, 6, 3, 1, 4, 5, 4, 2, 6,        // L*U
            5, 6, 3, 1, 4, 5, 4, 2, 6         // P*A
         };
         Assert.Equal( expected.Length, printed.Length );
         for( int k = 0; k < expected.Length; k++ )
            Assert.Equal( expected[k], printed[k], 10 );
      }

      [Fact]
      public void LuSolvesWithRowExchangesAndGivesTheSignedDeterminant()
      {
         // The zero first pivot forces a row exchange; det = 0*2 - 2*1 + 1*(-1) = -3.
         double[,] a = { { 0, 2, 1 }, { 1, 1, 1 }, { 2, 1, 3 } };
         LUdcmp lu = new LUdcmp( a );
         Assert.Equal( 0, a[0, 0] );                         // the caller's array is kept
         // The factors give -3 only when the sign of the row exchange is counted.
         Assert.Equal( -3, lu.det(), 12 );
         Assert.Equal( -3, new Matrix( a ).Determinant, 12 );
         double[] x = new double[3];
         double[] b = { 5, 4, 7 };                           // A (1, 2, 1)
         lu.solve( b, x );
         // mprove runs after solve and refines the x that solve wrote, using the same b.
         lu.mprove( b, x );
         // Rounding to 12 places lets the sequences be compared exactly.
         Assert.Equal( new[] { 1.0, 2.0, 1.0 }, x.Select( v => Math.Round( v, 12 ) ) );

         // b and x may be the same array, as LinearEquation uses it.
         LinearEquation eq = new LinearEquation( new Matrix( a ), new Vector( b ) );
         eq.Solve();
         Assert.Equal( new[] { 1.0, 2.0, 1.0 }, eq.Solution.Select( v => Math.Round( v, 12 ) ) );

         // A singular matrix: the determinant is exactly zero, not the product with a tiny pivot.
         Assert.Equal( 0.0, new LUdcmp( new double[,] { { 1, 2 }, { 2, 4 } } ).det() );
         Assert.Equal( 0.0, new SquareMatrix( new double[,] { { 0, 0 }, { 1, 1 } } ).Determinant );
      }

      [Fact]
      public void InverseAndPseudoinverseOfSingularMatrix()
      {
         Matrix a = new Matrix( new double[,] { { 4, 7, 2 }, { 3, 6, 1 }, { 2, 5, 3 } } );
         // The determinant of a is 4 x 13 - 7 x 7 + 2 x 3 = 9, so the inverse exists.
         AssertMatrix( new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, a * a.Inverse );

         // Rank 1: A+ = A^T / (sum of squared entries).
         Matrix s = new Matrix( new double[,] { { 1, 1 }, { 2, 2 } } );
         // The squared entries sum to 1 + 1 + 4 + 4 = 10, and A^T / 10 has rows (0.1, 0.2).
         AssertMatrix( new double[,] { { 0.1, 0.2 }, { 0.1, 0.2 } }, s.Pseudoinverse );

         // SVD of a 3x2 matrix: A = U S V^T with U's columns orthonormal, singular values sorted.
         Matrix t = new Matrix( new double[,] { { 3, 0 }, { 4, 0 }, { 0, 1 } } );
         FactorizationAeqUSVt svd = new FactorizationAeqUSVt( t );
         svd.Compute();
         // The columns of t are already orthogonal, with norms 5 and 1, so these are the singular
         // values, largest first.
         Assert.Equal( 5, svd.Diagonal[0, 0], 12 );
         Assert.Equal( 1, svd.Diagonal[1, 1], 12 );
         AssertMatrix( new double[,] { { 3, 0 }, { 4, 0 }, { 0, 1 } },
            svd.ColumnOrthogonal * svd.Diagonal * svd.Orthogonal.Transpose );
      }

      [Fact]
      public void RankAndSubspacesOfSingularRectangularMatrices()
      {
         // 3x4, rank 2: R = [[1,2,0,-2],[0,0,1,2],[0,0,0,0]].
         Matrix a = new Matrix( new double[,] { { 1, 2, 2, 2 }, { 2, 4, 6, 8 }, { 3, 6, 8, 10 } } );
         Assert.Equal( 2, a.Rank );
         FactorizationEAeqR f = new FactorizationEAeqR( a );
         f.Compute();
         AssertMatrix( new double[,] { { 1, 2, 0, -2 }, { 0, 0, 1, 2 }, { 0, 0, 0, 0 } }, f.ReducedRowEchelonForm );
         // Elimination records the row operations, so applying it to a reproduces R.
         AssertMatrix( new double[,] { { 1, 2, 0, -2 }, { 0, 0, 1, 2 }, { 0, 0, 0, 0 } }, f.Elimination * a );
         Nullspace n = new Nullspace( a );
         Assert.Equal( 2, n.Dimension );
         // The pivots sit in columns 0 and 2. Setting free column 1 to 1 gives (-2, 1, 0, 0), and
         // setting free column 3 to 1 gives (2, 0, -2, 1).
         AssertMatrix( new double[,] { { -2, 2 }, { 1, 0 }, { 0, -2 }, { 0, 1 } }, n.NullspaceMatrix );

         // 3x2 (more rows than columns), rank 1: the left nullspace has dimension 2.
         Matrix b = new Matrix( new double[,] { { 1, 2 }, { 2, 4 }, { 3, 6 } } );
         Assert.Equal( 1, b.Rank );
         Assert.Equal( 1, new ColumnSpace( b ).Dimension );
         Assert.Equal( 1, new RowSpace( b ).Dimension );
         LeftNullspace left = new LeftNullspace( b );
         // The left nullspace has dimension rows minus rank: 3 - 1 = 2.
         Assert.Equal( 2, left.Dimension );
         foreach( Vector y in left.Basis )
         {
            // The norm bound keeps a zero vector from passing the orthogonality check.
            Assert.True( y.Norm > 0.5 );
            Assert.Equal( 0, y[0] + 2 * y[1] + 3 * y[2], 12 );   // y is orthogonal to the column
         }
      }

      [Fact]
      public void SymmetricMatrixEigenvaluesAreSortedAndMatchTheirEigenvectors()
      {
         double r = Math.Sqrt( 2 );
         double[,] a = { { 2, -1, 0 }, { -1, 2, -1 }, { 0, -1, 2 } };
         SymmetricMatrix s = new SymmetricMatrix( a );
         s.Diagonalize();
         // The eigenvalues are expected in descending order: 2 + sqrt 2, then 2, then 2 - sqrt 2.
         Assert.Equal( new[] { 2 + r, 2, 2 - r }.Select( v => Math.Round( v, 12 ) ),
            s.Eigenvalue.Select( v => Math.Round( v, 12 ) ) );
         Matrix m = new Matrix( a );
         for( int k = 0; k < 3; k++ )
         {
            Vector v = s.Eigenvector[k];
            Assert.Equal( 1, v.Norm, 12 );
            Vector av = m * v;
            for( int i = 0; i < 3; i++ )
               Assert.Equal( s.Eigenvalue[k] * v[i], av[i], 12 );
         }
      }
   }
}
