/*
 * Works with the symmetric 3×3 matrix [[1,4,5],[4,2,6],[5,6,3]]. ExampleA appends P·A·Pᵀ for a
 * cyclic permutation P. ExampleB factors A with FactorizationPAeqLU and appends L, U and P, then
 * L·U and P·A so the last two can be compared.
 */
namespace SolreNix.Chapter02.Section7 {

using System;
using Science.Mathematics.LinearAlgebra;

public class ExampleA {
    
    private String result;
    
    public ExampleA() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        
        double[,] arrP;
        // Row 0 picks row 1 of A, row 1 picks row 2 and row 2 picks row 0. Applying the same
        // reorder to the columns gives [[2,6,4],[6,3,5],[4,5,1]], which is still symmetric, with
        // A's diagonal 1, 2, 3 moved to 2, 3, 1.
        arrP = new double[,] {{0, 1, 0}, {0, 0, 1}, {1, 0, 0}};
        Matrix P;
        P = new Matrix(arrP);
        
        double[,] arrA;
        arrA = new double[,] {{1, 4, 5}, {4, 2, 6}, {5, 6, 3}};
        Matrix A;
        A = new Matrix(arrA);
        
        Matrix C;
        C = P * A * P.Transpose;
        result = result + C.ToString();
    }
}

public class ExampleB {
    
    private String result;
    
    public ExampleB() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        double[,] arrA;
        arrA = new double[,] {{1, 4, 5}, {4, 2, 6}, {5, 6, 3}};
        Matrix A;
        A = new Matrix(arrA);

		FactorizationPAeqLU factorization;
        factorization = new FactorizationPAeqLU(A);
        // Compute runs before any factor or the permutation is read.
        factorization.Compute();
        
        result = result + factorization.LowerTriangular.ToString();
        result = result + factorization.UpperTriangular.ToString();
        result = result + factorization.RowPermutation.ToString();
        Matrix B;
        B = factorization.LowerTriangular * factorization.UpperTriangular;
        result = result + B.ToString();
        Matrix C;
        C = factorization.RowPermutation * A;
        result = result + C.ToString();
    }
}

}
