/*
 * Builds two matrices, computes a Nullspace object from each and appends the text of its
 * NullspaceMatrix.
 */
namespace SolreNix.Chapter03.Section2 {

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
        double[,] array;
        // Already in reduced row echelon form with pivots in columns 0 and 2, so columns 1 and 3
        // are free. The nullspace therefore has dimension 2, spanned by (−3,1,0,0) and
        // (−2,0,−6,1).
        array = new double[,] {{1, 3, 0, 2}, {0, 0, 1, 6}, {0, 0, 0, 0}};
        
        Matrix A;
        A = new Matrix(array);
        
        Nullspace N;
        N = new Nullspace(A);
        
        Matrix nullspaceMatrix;
        nullspaceMatrix = N.NullspaceMatrix;
        result = result + nullspaceMatrix.ToString();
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
        double[,] array;
        // Row 0 is 3 times row 1, so the rank is 1 and the nullspace of this 2×4 matrix has
        // dimension 3, for example (−2,1,0,0), (−1,0,1,0) and (−2,0,0,1).
        array = new double[,] {{3, 6, 3, 6}, {1, 2, 1, 2}};
        
        Matrix A;
        A = new Matrix(array);
        
        Nullspace N;
        N = new Nullspace(A);
        
        Matrix nullspaceMatrix;
        nullspaceMatrix = N.NullspaceMatrix;
        result = result + nullspaceMatrix.ToString();
    }
}

}
