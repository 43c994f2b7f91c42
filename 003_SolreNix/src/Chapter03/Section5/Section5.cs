/*
 * For two small matrices, computes a Nullspace and appends each vector of its Basis array on its
 * own line.
 */
namespace SolreNix.Chapter03.Section5 {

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
        // The top 2×2 block has determinant 1·3 − 2·2 = −1, so the two columns are independent and
        // the nullspace holds only the zero vector.
        array = new double[,] {{1, 2}, {2, 3}, {0, 0}};
        
        Matrix A;
        A = new Matrix(array);
        
        Nullspace N;
        N = new Nullspace(A);
        
        Vector[] xs;
        xs = N.Basis;
        // When the array holds no vectors, nothing is appended and Result stays null.
        foreach (Vector x in xs) {
            result = result + x.ToString() + "\r\n";
        }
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
        // Determinant 1·(2−1) − 1·(1−0) = 0. Row 1 minus row 0 equals row 2, so the rank is 2 and
        // the nullspace is the line through (1,−1,1).
        array = new double[,] {{1, 1, 0}, {1, 2, 1}, {0, 1, 1}};
        
        Matrix A;
        A = new Matrix(array);
        
        Nullspace N;
        N = new Nullspace(A);
        
        Vector[] xs;
        xs = N.Basis;
        foreach (Vector x in xs) {
            result = result + x.ToString() + "\r\n";
        }
    }
}

}
