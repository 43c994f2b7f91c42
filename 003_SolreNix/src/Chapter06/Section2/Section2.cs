/*
 * Runs FactorizationAeqSLSi on two 2×2 matrices whose columns each sum to 1, calling Compute
 * first, and appends the Eigenvectors text and then the Eigenvalues text.
 */
namespace SolreNix.Chapter06.Section2 {

using System;
using Science.Mathematics.LinearAlgebra;

public class Example01 {
    
    private String result;
    
    public Example01() {
    }
    
    public String Result {
        get {
            return result;
        }
    }
    
    public void Compute() {
        double[,] array;
        // The eigenvalues are 1 and 0, with eigenvectors along (1,1) and (1,−1).
        array = new double[,] {{0.5, 0.5}, {0.5, 0.5}};
        
        Matrix A;
        A = new Matrix(array);
        
        FactorizationAeqSLSi L;
        L = new FactorizationAeqSLSi(A);
        L.Compute();
        
        result = result + L.Eigenvectors.ToString() + "\r\n";
        result = result + L.Eigenvalues.ToString() + "\r\n";
    }
}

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
        // Trace 1.5 and determinant 0.56 − 0.06 = 0.5 give eigenvalues 1 and 0.5. Since 0.8·3 +
        // 0.3·2 = 3, (3,2) belongs to 1, and (1,−1) belongs to 0.5.
        array = new double[,] {{0.8, 0.3}, {0.2, 0.7}};
        
        Matrix A;
        A = new Matrix(array);
        
        FactorizationAeqSLSi L;
        L = new FactorizationAeqSLSi(A);
        L.Compute();
        
        result = result + L.Eigenvectors.ToString() + "\r\n";
        result = result + L.Eigenvalues.ToString() + "\r\n";
    }
}

}
