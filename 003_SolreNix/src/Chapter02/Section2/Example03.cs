/*
 * Factors the 2×2 matrix {{0,2},{3,−2}} with FactorizationPAeqLU and writes matrices to the result
 * text, each as two rows with four spaces between entries and a blank line after. The order is
 * P·A, then L·U, then L, then U, followed by the determinant of A. Printing P·A directly above L·U
 * lets a reader check them entry by entry.
 */
namespace SolreNix.Chapter02.Section2 {

using System;
using Science.Mathematics.LinearAlgebra;

public class Example03 {
    
    private String result;
    
    public Example03() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        double[,] array;
        // The top-left entry is 0, so elimination cannot use it as a pivot without exchanging
        // rows; the determinant of this array is 0·(−2) − 2·3 = −6.
        array = new double[,] {{0, 2}, {3, -2}};
        
        Matrix A;
        A = new Matrix(array);
        
        FactorizationPAeqLU factorization;
        factorization = new FactorizationPAeqLU(A);
        // The factors and the permutation are read only after Compute has run on this object.
        factorization.Compute();
        
        Matrix B;
        B = factorization.LowerTriangular * factorization.UpperTriangular;
        Matrix C;
        C = factorization.RowPermutation * A;
        result = result + C[0, 0] + "    ";
        result = result + C[0, 1] + "\r\n";
        result = result + C[1, 0] + "    ";
        result = result + C[1, 1] + "\r\n\r\n";
        
        result = result + B[0, 0] + "    ";
        result = result + B[0, 1] + "\r\n";
        result = result + B[1, 0] + "    ";
        result = result + B[1, 1] + "\r\n\r\n";
        
        result = result + factorization.LowerTriangular[0, 0] + "    ";
        result = result + factorization.LowerTriangular[0, 1] + "\r\n";
        result = result + factorization.LowerTriangular[1, 0] + "    ";
        result = result + factorization.LowerTriangular[1, 1] + "\r\n\r\n";
        
        result = result + factorization.UpperTriangular[0, 0] + "    ";
        result = result + factorization.UpperTriangular[0, 1] + "\r\n";
        result = result + factorization.UpperTriangular[1, 0] + "    ";
        result = result + factorization.UpperTriangular[1, 1] + "\r\n\r\n";
        
        result = result + A.Determinant;
    }
}

}
