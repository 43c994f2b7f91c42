/*
 * Example02 diagonalizes a 2×2 SymmetricMatrix and appends each eigenvalue before its eigenvector.
 * Example03 only appends a fixed message.
 */
namespace SolreNix.Chapter06.Section4 {

using System;
using Science.Mathematics.LinearAlgebra;

public class Example02 {
    
    private String result;
    
    public Example02() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        double[,] array;
        // Trace 0 and determinant −9 − 16 = −25 give eigenvalues 5 and −5, with orthogonal
        // eigenvectors along (1,2) and (2,−1).
        array = new double[,] {{-3, 4}, {4, 3}};
        
        SymmetricMatrix A;
        A = new SymmetricMatrix(array);
        
        A.Diagonalize();
        result = result + A.Eigenvalue[0].ToString() + "\r\n";
        result = result + A.Eigenvector[0].ToString() + "\r\n";
        result = result + A.Eigenvalue[1].ToString() + "\r\n";
        result = result + A.Eigenvector[1].ToString() + "\r\n";
    }
}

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
        result = result + "Read the textbook.";
    }
}

}
